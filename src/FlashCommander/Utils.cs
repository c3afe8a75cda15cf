using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace FlashCommander
{
	/// <summary>
	/// Helpers shared by the window, the card structs and the licence check.
	/// </summary>
	static class Utils
	{
		//the maker's public key; licence keys are its signatures of a computer ID
		const string LICENCE_PUBLIC_KEY = "<RSAKeyValue><Modulus>4pbavI1+nXwfVd6lGIwe3CoH77uEGLLaPgM14HBTaOohJvJlu27wwUop/oK/Kejrk2NfF5NoX5OHLcoovKlW8iMrsFqLtGrKNmEaR2wpdpvaT6rDYf32lVwvAkDSVnr+gpI61/z13T/WnRJO1CdCVlEtyop21M9mbLCsOOiw3ZckiHFJqjCkEiDb2mDOTeWZDMxy6ma1aJoRXYYhJI5OyfCzAYobdQh4e0oQc6CmSzbpRAdxUDGpMrnA2TXCVb9cuNdM6JyZ9/vdbAQ7hS8fTMZ2LmlnTLVRYz2YX719CANvyX7sddGjK1AXtAkURcyH9CbYJDfcCsJH1/erm725iQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
		
		internal static string licenceKey;		//the key that LicenceForm accepted
		
		//big-endian, as InfoBlock and AllocBlock read them
		public static byte[] UInt16ToByteArray(UInt16 value)
		{
			return new byte[] { (byte)(value >> 8), (byte)value };
		}
		
		public static byte[] UInt32ToByteArray(UInt32 value)
		{
			return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}
		
		//the name from a card entry split on ' ': the tokens between the size and the mtime
		public static string StringArrayToName(string[] item)
		{
			return string.Join(" ", item, 2, item.Length - 3);
		}
		
		public static string InfoStringToName(string s)
		{
			return StringArrayToName(s.Split(' '));
		}
		
		//the ".." row
		public static ListViewItem CreateZeroItem()
		{
			ListViewItem lItem = new ListViewItem(new string[] { "", "..", "", "" });
			lItem.Name = "..";
			lItem.SubItems[1].Name = "Name";
			lItem.SubItems[2].Name = "Date";
			lItem.SubItems[3].Name = "Size";
			return lItem;
		}
		
		public static string GetEnumDescription(Enum value)
		{
			DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString())
				.GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attributes.Length > 0 ? attributes[0].Description : value.ToString();
		}
		
		//a key is the maker's RSA signature (SHA-256, base64) of this computer's ID
		public static bool IsLicenceKeyValid(string key)
		{
			try {
				using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider()) {
					rsa.FromXmlString(LICENCE_PUBLIC_KEY);
					return rsa.VerifyData(Encoding.UTF8.GetBytes(new HashGenerator().GetComputerHash()),
						Convert.FromBase64String(key), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				}
			}
			catch (Exception) {
				return false;
			}
		}
		
		public static string GetLicenceKey()
		{
			return licenceKey;
		}
	}
}
