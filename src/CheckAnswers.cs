/// <summary>Checks the answers in the Logos scene.</summary>
public class CheckAnswers : AnswerChecker<CheckAnswers>
{
}
