// Stand-in for Unity's UNet high-level API (UnityEngine.Networking): real bytes for NetworkWriter
// and NetworkReader, with the packed integers as a 7-bit varint; the host migration, manager,
// client and server parts only keep the state that a migration sets. No socket is opened.
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.Networking.NetworkSystem;

namespace UnityEngine.Networking
{
	public class NetworkWriter
	{
		private readonly MemoryStream stream = new MemoryStream();

		private readonly BinaryWriter writer;

		public NetworkWriter()
		{
			this.writer = new BinaryWriter(this.stream);
		}

		public void Write(ushort value)
		{
			this.writer.Write(value);
		}

		public void Write(bool value)
		{
			this.writer.Write(value);
		}

		/// <summary>
		/// A UInt16 count of UTF-8 bytes, then the bytes.
		/// </summary>
		public void Write(string value)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			this.writer.Write((ushort)bytes.Length);
			this.writer.Write(bytes);
		}

		public void WritePackedUInt32(uint value)
		{
			this.writer.Write7BitEncodedInt((int)value);
		}

		public byte[] ToArray()
		{
			return this.stream.ToArray();
		}
	}

	public class NetworkReader
	{
		private readonly BinaryReader reader;

		public NetworkReader(byte[] buffer)
		{
			this.reader = new BinaryReader(new MemoryStream(buffer));
		}

		public ushort ReadUInt16()
		{
			return this.reader.ReadUInt16();
		}

		public bool ReadBoolean()
		{
			return this.reader.ReadBoolean();
		}

		public string ReadString()
		{
			return Encoding.UTF8.GetString(this.reader.ReadBytes(this.reader.ReadUInt16()));
		}

		public uint ReadPackedUInt32()
		{
			return (uint)this.reader.Read7BitEncodedInt();
		}
	}

	public class NetworkConnection
	{
	}

	public static class NetworkServer
	{
		public static bool active;

		public static int listenPort;
	}

	public class NetworkClient
	{
		public string serverIp;

		public int serverPort;

		public bool ReconnectToNewHost(string serverIp, int serverPort)
		{
			this.serverIp = serverIp;
			this.serverPort = serverPort;
			return true;
		}
	}

	public class NetworkManager
	{
		public static NetworkManager singleton = new NetworkManager();

		public string networkAddress = "localhost";

		public int networkPort = 7777;

		public NetworkClient client = new NetworkClient();
	}

	public class NetworkMigrationManager : MonoBehaviour
	{
		public enum SceneChangeOption
		{
			StayInOnlineScene
		}

		public PeerInfoMessage[] peers = new PeerInfoMessage[0];

		public int oldServerConnectionId;

		public string newHostAddress;

		public bool waitingReconnectToNewHost;

		/// <summary>
		/// What the client calls when it loses its connection to the host.
		/// </summary>
		public bool LostHostOnClient(NetworkConnection conn)
		{
			SceneChangeOption sceneChange;
			this.OnClientDisconnectedFromHost(conn, out sceneChange);
			return sceneChange == SceneChangeOption.StayInOnlineScene;
		}

		protected virtual void OnClientDisconnectedFromHost(NetworkConnection conn, out SceneChangeOption sceneChange)
		{
			sceneChange = SceneChangeOption.StayInOnlineScene;
		}

		/// <summary>
		/// The new host is the peer with the lowest connectionId that is not the old host.
		/// </summary>
		public bool FindNewHost(out PeerInfoMessage newHostInfo, out bool youAreNewHost)
		{
			newHostInfo = this.peers.Where(peer => !peer.isHost).OrderBy(peer => peer.connectionId).FirstOrDefault();
			youAreNewHost = newHostInfo != null && newHostInfo.isYou;
			return newHostInfo != null;
		}

		public bool BecomeNewHost(int port)
		{
			NetworkServer.active = true;
			NetworkServer.listenPort = port;
			return true;
		}

		public void Reset(int reconnectId)
		{
			this.oldServerConnectionId = reconnectId;
			this.waitingReconnectToNewHost = true;
		}
	}
}

namespace UnityEngine.Networking.NetworkSystem
{
	public class PeerInfoMessage
	{
		public int connectionId;

		public string address;

		public bool isHost;

		public bool isYou;
	}
}

namespace UnityEngine.Networking.Match
{
}
