/*
 * Holds the message heads for keeyConnectMsg and chat_keeyConnectMsg as reassignable statics.
 */
using UnityEngine;

public class ServerInterface
{
	public static short keeyConnectMsg=1004;  

	public static short chat_keeyConnectMsg = 5005;
}
