/*
 * Tests name extraction from listing tokens, a block header written and read back big-endian, and
 * the licence check, both directly and through a scratch licence.conf when FCommander opens.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FlashCommander.Structs;
using Xunit;

namespace FlashCommander.Tests
{
	/// <summary>
	/// Name parsing, the structs' byte order and the licence check.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void NamesAreTheTokensBetweenSizeAndTime()
		{
			// Split on single spaces leaves an empty token between "my" and "long", so the double
			// space in the expected name survives.
			Assert.Equal("my  long name", Utils.StringArrayToName("d 0 my  long name 86400".Split(' ')));
			Assert.Equal("x", Utils.InfoStringToName("- 5 x 9"));
		}
		
		[Fact]
		public void HeadersRoundTripBigEndian()
		{
			byte[] block = new byte[14];
			AllocBlock ab = new AllocBlock(block, 0);
			ab.magic = 0x4441;
			ab.chksum = 0x1234;
			ab.nextblock = 0x01020304;
			ab.parentFileId = 7;
			ab.limit = 498;
			block = ab.ToByteArray();
			// Big-endian bytes: 0x4441 gives 0x44,0x41, and limit 498 (0x01F2) gives 1,0xF2.
			Assert.Equal(new byte[] { 0x44, 0x41, 0x12, 0x34, 1, 2, 3, 4, 0, 0, 0, 7, 1, 0xF2 }, block);
			// InfoBlock reads nextblock and parentFileId from the same offsets as AllocBlock.
			InfoBlock ib = new InfoBlock(block, 0);
			Assert.Equal(0x01020304u, ib.nextblock);
			Assert.Equal(7u, ib.parentFileId);
			Assert.Equal(498, new AllocBlock(block, 0).limit);
		}
		
		[Fact]
		public void LicenceCheckRefusesAnythingButTheMakersSignature()
		{
			Assert.False(Utils.IsLicenceKeyValid(""));
			Assert.False(Utils.IsLicenceKeyValid("not base64!"));
			Assert.False(Utils.IsLicenceKeyValid(Convert.ToBase64String(new byte[256])));
			
			// Restored in finally so later tests see the real config folder.
			string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			using (Scratch s = new Scratch("FlashCommander/licence.conf")) {
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", s.Path);
				try {
					Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FlashCommander", "licence.conf")));
					using (Window w = new Window()) {
						// The licence file holds plain text, so the licence form still opens,
						// answered with Demo as the only dialog.
						Assert.Equal(new[] { "FCommander - licence" }, w.Dialogs);
					}
				}
				finally {
					Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
				}
			}
		}
	}
}
