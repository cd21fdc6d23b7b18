// Stand-in for the serial port, with the drive stand-in (ServoDrive.cs) on its line.
// Mono's SerialPort cannot run this program (ReceivedBytesThreshold throws, DataReceived is
// never raised) and there is no drive here, so this class takes its place off Windows.
// It holds only the members the program calls.
using System.Collections.Generic;
using System.Threading;

namespace System.IO.Ports
{
	public class SerialPort
	{
		private ServoDrive drive = new ServoDrive();
		private Queue<byte> input = new Queue<byte>();
		private bool isOpen = false;

		public string PortName = "COM1";
		public int BaudRate = 9600;
		public int DataBits = 8;
		public Parity Parity = Parity.None;
		public StopBits StopBits = StopBits.One;
		public int ReceivedBytesThreshold = 1;
		public int ReadBufferSize = 4096;
		public int WriteBufferSize = 2048;

		public event SerialDataReceivedEventHandler DataReceived;

		public SerialPort()
		{
		}

		/// <summary>
		/// The one port this machine has.
		/// </summary>
		public static string[] GetPortNames()
		{
			return new string[] { "COM1" };
		}

		public bool IsOpen {
			get { return isOpen; }
		}

		public void Open()
		{
			if (isOpen)
				throw new InvalidOperationException("The port is already open.");
			if (Array.IndexOf(GetPortNames(), PortName) < 0)
				throw new IOException("The port '" + PortName + "' does not exist.");
			isOpen = true;
		}

		public void Close()
		{
			isOpen = false;
			DiscardInBuffer();
		}

		public int BytesToRead {
			get {
				CheckOpen();
				lock (input)
					return input.Count;
			}
		}

		public void DiscardInBuffer()
		{
			lock (input)
				input.Clear();
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			CheckOpen();
			lock (input) {
				int n = Math.Min(count, input.Count);
				for (int i = 0; i < n; i++)
					buffer[offset + i] = input.Dequeue();
				return n;
			}
		}

		/// <summary>
		/// Hands the frame to the drive. Its reply arrives on a thread-pool thread in two parts,
		/// each after its bytes' time on the line (10 bits a byte), with DataReceived for each.
		/// </summary>
		public void Write(byte[] buffer, int offset, int count)
		{
			CheckOpen();
			byte[] frame = new byte[count];
			Array.Copy(buffer, offset, frame, 0, count);
			byte[] reply = drive.Answer(frame);
			if (reply == null)
				return;
			int baudRate = BaudRate;
			ThreadPool.QueueUserWorkItem(delegate {
				int half = reply.Length / 2;
				Arrive(reply, 0, half, baudRate);
				Arrive(reply, half, reply.Length - half, baudRate);
			});
		}

		private void Arrive(byte[] reply, int offset, int count, int baudRate)
		{
			Thread.Sleep(count * 10 * 1000 / baudRate + 1);
			lock (input) {
				if (!isOpen)
					return;
				for (int i = 0; i < count; i++)
					input.Enqueue(reply[offset + i]);
			}
			SerialDataReceivedEventHandler handler = DataReceived;
			if (handler != null)
				handler(this, null);
		}

		private void CheckOpen()
		{
			if (!isOpen)
				throw new InvalidOperationException("The port is closed.");
		}
	}
}
