/// <summary>Checks the answers in the Cografya scene.</summary>
public class CheckAnswerCografya : AnswerChecker<CheckAnswerCografya>
{
}
