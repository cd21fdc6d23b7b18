// Stand-in for the servo drive on the serial line of stubs/SerialPort.cs: a Modbus RTU slave at
// address 1 with 16-bit registers 0..65535, all 0 at start and changed only by writes.
// It answers function 0x03 (read registers) and 0x10 (write registers), and nothing to a frame
// whose slave address or CRC is wrong.
namespace System.IO.Ports
{
	internal class ServoDrive
	{
		private const byte Address = 1;
		private ushort[] registers = new ushort[65536];

		/// <summary>
		/// Returns the reply to a request frame, or null when the drive does not answer.
		/// </summary>
		public byte[] Answer(byte[] frame)
		{
			if (frame.Length < 8 || frame[0] != Address || Crc(frame, frame.Length - 2) != (frame[frame.Length - 2] | frame[frame.Length - 1] << 8))
				return null;
			int start = frame[2] << 8 | frame[3];
			int count = frame[4] << 8 | frame[5];
			byte[] reply;
			switch (frame[1]) {
				case 0x03:
					reply = new byte[5 + 2 * count];
					reply[2] = (byte)(2 * count);
					for (int i = 0; i < count; i++) {
						ushort value = registers[(start + i) & 0xFFFF];
						reply[3 + 2 * i] = (byte)(value >> 8);
						reply[4 + 2 * i] = (byte)value;
					}
					break;
				case 0x10:
					if (frame.Length != 9 + 2 * count || frame[6] != 2 * count)
						return null;
					for (int i = 0; i < count; i++)
						registers[(start + i) & 0xFFFF] = (ushort)(frame[7 + 2 * i] << 8 | frame[8 + 2 * i]);
					reply = new byte[8];
					Array.Copy(frame, 2, reply, 2, 4);
					break;
				default:
					return null;
			}
			reply[0] = Address;
			reply[1] = frame[1];
			ushort crc = Crc(reply, reply.Length - 2);
			reply[reply.Length - 2] = (byte)crc;
			reply[reply.Length - 1] = (byte)(crc >> 8);
			return reply;
		}

		/// <summary>
		/// Modbus CRC-16 of the first length bytes: start 0xFFFF, reflected polynomial 0xA001.
		/// </summary>
		private static ushort Crc(byte[] data, int length)
		{
			ushort crc = 0xFFFF;
			for (int i = 0; i < length; i++) {
				crc ^= data[i];
				for (int j = 0; j < 8; j++)
					crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
			}
			return crc;
		}
	}
}
