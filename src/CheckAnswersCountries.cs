/// <summary>Checks the answers in the Countries scene.</summary>
public class CheckAnswersCountries : AnswerChecker<CheckAnswersCountries>
{
}
