/*
 * Covers host migration and the array serializers. The migration test resets the static
 * NetworkManager and NetworkServer state and marks which surviving peer is the local one. It then
 * checks that one peer starts serving while the other points its client at that peer. The array
 * test writes several arrays followed by nulls, then reads them back in the same order.
 */
using Unity;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.NetworkSystem;
using Xunit;

public class HostMigrationTests : SceneTest
{
	private HostMigration LoseHost(int youId)
	{
		NetworkManager.singleton = new NetworkManager();
		NetworkManager.singleton.networkPort = 7010;
		NetworkServer.active = false;
		NetworkServer.listenPort = 0;
		HostMigration migration = new GameObject().AddComponent<HostMigration>();
		// Peer 3 is listed before peer 2, yet peer 2 is expected to become host, so the choice
		// does not follow list order.
		migration.peers = new PeerInfoMessage[]
		{
			new PeerInfoMessage { connectionId = 1, address = "127.0.0.1", isHost = true },
			new PeerInfoMessage { connectionId = 3, address = "127.0.0.3", isYou = youId == 3 },
			new PeerInfoMessage { connectionId = 2, address = "127.0.0.2", isYou = youId == 2 }
		};
		Assert.True(migration.LostHostOnClient(new NetworkConnection()));
		return migration;
	}

	[Fact]
	public void NewHostListensOnNetworkPortAndTheOthersReconnectThere()
	{
		this.LoseHost(2);
		Assert.True(NetworkServer.active);
		// The new host listens on the manager's networkPort, 7010, not on the listenPort of 0 set
		// beforehand.
		Assert.Equal(7010, NetworkServer.listenPort);

		HostMigration client = this.LoseHost(3);
		Assert.False(NetworkServer.active);
		Assert.True(client.waitingReconnectToNewHost);
		Assert.Equal("127.0.0.2", client.newHostAddress);
		Assert.Equal("127.0.0.2", NetworkManager.singleton.networkAddress);
		Assert.Equal("127.0.0.2", NetworkManager.singleton.client.serverIp);
		Assert.Equal(7010, NetworkManager.singleton.client.serverPort);
	}
}

public class NetworkArrayTests
{
	[Fact]
	public void ArraysReadBackAsWrittenAndNullAsEmpty()
	{
		// Includes an empty string, a non-ASCII string and both int extremes.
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
		// Each null array that was written must read back as an empty array, not null.
		Assert.Empty(GeneratedNetworkCode._ReadArrayString_None(reader));
		Assert.Empty(GeneratedNetworkCode._ReadArrayInt32_None(reader));
		Assert.Empty(GeneratedNetworkCode._ReadArrayBoolean_None(reader));
	}
}
