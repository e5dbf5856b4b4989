
/// <summary>
/// A winning spin of the room's spin data: its spin number, its score and its event counts (two
/// cherries, three cherries, bells, 1-bars).
/// </summary>
public class ReelSpinData
{
	public int spin;
	public int score;
	public int[] eventCount = new int[4];
}
