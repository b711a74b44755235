/// <summary>Checks the answers in the History scene.</summary>
public class CheckAnswersHistory : AnswerChecker<CheckAnswersHistory>
{
}
