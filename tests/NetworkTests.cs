using Unity;
using UnityEngine.Networking;
using Xunit;

public class NetworkArrayTests
{
	[Fact]
	public void ArraysReadBackAsWrittenAndNullAsEmpty()
	{
		string[] strings = { "car", "", "überholen" };
		int[] ints = { 0, 1, -1, 300, int.MinValue, int.MaxValue };
		bool[] bools = { true, false, true };
		NetworkWriter writer = new NetworkWriter();
		GeneratedNetworkCode._WriteArrayString_None(writer, strings);
		GeneratedNetworkCode._WriteArrayInt32_None(writer, ints);
		GeneratedNetworkCode._WriteArrayBoolean_None(writer, bools);
		GeneratedNetworkCode._WriteArrayString_None(writer, null);
		GeneratedNetworkCode._WriteArrayInt32_None(writer, null);
		GeneratedNetworkCode._WriteArrayBoolean_None(writer, null);

		NetworkReader reader = new NetworkReader(writer.ToArray());
		Assert.Equal(strings, GeneratedNetworkCode._ReadArrayString_None(reader));
		Assert.Equal(ints, GeneratedNetworkCode._ReadArrayInt32_None(reader));
		Assert.Equal(bools, GeneratedNetworkCode._ReadArrayBoolean_None(reader));
		Assert.Empty(GeneratedNetworkCode._ReadArrayString_None(reader));
		Assert.Empty(GeneratedNetworkCode._ReadArrayInt32_None(reader));
		Assert.Empty(GeneratedNetworkCode._ReadArrayBoolean_None(reader));
	}
}
