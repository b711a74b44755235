/// <summary>Checks the answers in the Spor scene.</summary>
public class CheckAnswerSpor : AnswerChecker<CheckAnswerSpor>
{
}
