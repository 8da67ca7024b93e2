/*
 * Holds the list of databases to upgrade and saves or loads it as XML. Unsaved changes are found
 * by comparing an MD5 hash of every database's settings with a baseline hash. The baseline is
 * taken at construction, after Save and after Load. IsSame compares two packages field by field
 * and does not use the hash.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
	public class Package
	{
		private static byte[] emptyHash;

		static Package()
		{
			// A new package's baseline is the hash that ComputeHash gives for an empty list, so a
			// fresh package with no databases is not dirty.
			emptyHash = GetHash("");
		}


		private List<PackageDatabase> databases = new List<PackageDatabase>();
		private byte[] hash;

		public Package()
		{
			this.hash = emptyHash;
		}


		/// <summary>
		/// Each entry becomes a repeated Database element. XmlSerializer fills this get-only list
		/// in place.
		/// </summary>
		[XmlElement("Database")]
		public List<PackageDatabase> Databases
		{
			get { return this.databases; }
		}

		public bool IsDirty
		{
			get
			{
				return !this.CompareHashes(this.hash, this.ComputeHash());
			}
		}


		public void Save(string fileName)
		{
			using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
			{
				XmlSerializer serializer = new XmlSerializer(this.GetType());
				serializer.Serialize(fileStream, this);
			}

			// The baseline is taken only after the write, so a write that throws leaves IsDirty
			// true.
			this.hash = this.ComputeHash();
		}

		public static Package Load(string fileName)
		{
			using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(Package));
				var package = serializer.Deserialize(fileStream) as Package;
				package.hash = package.ComputeHash();

				return package;
			}
		}

		public bool IsSame(Package package)
		{
			// Databases are compared pairwise by position, so the same entries in another order
			// differ. PackageDatabase.IsSame checks only Path and BackupFiles, while the dirty
			// hash also covers IsEnabled and SaveUpToDateWells.
			bool result = this.Databases.Count == package.Databases.Count;
			if (result)
			{
				int index = 0;

				foreach (var item in this.Databases)
				{
					result = result && item.IsSame(package.Databases[index]);
					index++;
				}
			}

			return result;
		}


		private byte[] ComputeHash()
		{
			StringBuilder builder = new StringBuilder();

			foreach (var database in this.Databases)
			{
				database.AppendHashString(builder);
			}

			return GetHash(builder.ToString());
		}

		private static byte[] GetHash(string text)
		{
			HashAlgorithm algorithm = MD5.Create();

			return algorithm.ComputeHash(Encoding.UTF8.GetBytes(text));
		}

		/// <summary>
		/// Byte-by-byte comparison; hashes of different lengths are never equal.
		/// </summary>
		private bool CompareHashes(byte[] hashOne, byte[] hashTwo)
		{
			if (hashOne.Length != hashTwo.Length)
			{
				return false;
			}

			for (int i = 0; i < hashOne.Length; i++)
			{
				if (hashOne[i] != hashTwo[i])
				{
					return false;
				}
			}

			return true;
		}
	}
}
