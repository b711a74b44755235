/// <summary>Checks the answers in the GenelKultur scene.</summary>
public class CheckAnswersGenelKultur : AnswerChecker<CheckAnswersGenelKultur>
{
}
