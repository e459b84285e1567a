using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.Networking.NetworkSystem;

public class HostMigration : NetworkMigrationManager
{
	protected override void OnClientDisconnectedFromHost
		(NetworkConnection conn, out SceneChangeOption sceneChange)
	{
		Debug.Log ("Migration >> On Client Disconnected From Host");


		// The base call must run first because it assigns the sceneChange out parameter.
		base.OnClientDisconnectedFromHost(conn, out sceneChange);

		PeerInfoMessage oldServerInfo = new PeerInfoMessage();
		bool youAreNewHost = false;
		FindNewHost(out oldServerInfo, out youAreNewHost);

		if (youAreNewHost)
		{
			// Listens on NetworkManager.singleton.networkPort, the port the other clients
			// reconnect on.
			BecomeNewHost(NetworkManager.singleton.networkPort);
		}
		else
		{
			//As a Client, reconnect and wait for the new host.

			//The new server will have same address as old, but with our port number.
			newHostAddress = oldServerInfo.address;

			//Reset ourselves to disconnected, and get ready for the new Host
			Reset (oldServerConnectionId);

			//With the new host address, we can now reconnect.
			NetworkManager.singleton.networkAddress = newHostAddress;
			
			//Reconnect to new Host.
			NetworkManager.singleton.client.ReconnectToNewHost
				(newHostAddress, NetworkManager.singleton.networkPort);
			
		}
	}
}
