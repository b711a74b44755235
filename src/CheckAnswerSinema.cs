/// <summary>Checks the answers in the Sinema scene.</summary>
public class CheckAnswerSinema : AnswerChecker<CheckAnswerSinema>
{
}
