
/// <summary>
/// One board of a reel table: the nine symbols (FruitsAttr, row by row) and how many lines of it hold
/// two cherries, three cherries, three bells and three 1-bars.
/// </summary>
public class ReelData
{
	public int[] number = new int[9];
	public int cherry2;
	public int cherry3;
	public int bell;
	public int bar;
}
