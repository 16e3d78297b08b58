/// <summary>
/// Names two placement values, with Top as 0 and Bottom as 1.
/// </summary>
public enum AMPosition
{
	Top = 0,
	Bottom = 1
}
