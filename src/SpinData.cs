
/// <summary>
/// An entry of SpinCodePack.spinCode; the lists are only cleared.
/// </summary>
public class SpinData
{
}
