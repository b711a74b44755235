/// <summary>Checks the answers in the Muzik scene.</summary>
public class CheckAnswerMuzik : AnswerChecker<CheckAnswerMuzik>
{
}
