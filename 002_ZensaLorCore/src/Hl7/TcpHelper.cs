/*
 * Turns on TCP keep-alive for a socket and sets its idle time and retry interval, in milliseconds,
 * through the KeepAliveValues IOControl.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace ZensaLor.Core.Hl7
{
	public static class TcpHelper
	{
		public static void SetKeepAlive(Socket socket, int keepAliveInterval, int retryInterval)
		{
			var size = Marshal.SizeOf(new uint());

			// Three 4-byte unsigned values in machine byte order: on/off, time, interval.
			// SetKeepAlive(s, 30000, 5000) fills bytes 0-3 with 1, 4-7 with 30000 and 8-11 with
			// 5000.
			var inOptionValues = new byte[size * 3];

			var onOff = (uint)1;
			var keepAliveTime = (uint)keepAliveInterval; // Keep Alive time in ms, time-out after no ack
			var keepAliveInterval2 = (uint)retryInterval; // keep alive retry time

			BitConverter.GetBytes(onOff).CopyTo(inOptionValues, 0);
			BitConverter.GetBytes(keepAliveTime).CopyTo(inOptionValues, size);
			BitConverter.GetBytes(keepAliveInterval2).CopyTo(inOptionValues, size * 2);

			socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
			socket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, null);
		}
	}
}
