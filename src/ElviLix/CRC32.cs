namespace ElviLix
{
	/// <summary>
	/// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) over data fed in chunks. Final gives the
	/// checksum as eight lower-case hex digits, the form the patch lists carry.
	/// </summary>
	public class CRC32
	{
		private static uint[] table;

		private uint crc = 0xFFFFFFFFu;

		public CRC32()
		{
			if (table == null)
			{
				uint[] t = new uint[256];
				for (uint i = 0; i < 256; i++)
				{
					uint c = i;
					for (int k = 0; k < 8; k++)
					{
						c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
					}
					t[i] = c;
				}
				table = t;
			}
		}

		public void Update(byte[] bytes, int count)
		{
			for (int i = 0; i < count; i++)
			{
				crc = table[(crc ^ bytes[i]) & 0xFF] ^ (crc >> 8);
			}
		}

		public string Final()
		{
			return (crc ^ 0xFFFFFFFFu).ToString("x8");
		}
	}
}
