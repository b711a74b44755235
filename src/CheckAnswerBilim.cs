/// <summary>Checks the answers in the Bilim scene.</summary>
public class CheckAnswerBilim : AnswerChecker<CheckAnswerBilim>
{
}
