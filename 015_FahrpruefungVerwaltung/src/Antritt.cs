/*
 * Plain data holder for one exam sitting, linking an application ID, a language ID and related IDs
 * with a language-helper flag; it has no logic, and every property can be read and set freely.
 */
namespace FahrpruefungVerwaltung
{
	public class Antritt
	{
		private int antrag_ID;

		private int pm_ID;

		private int sprache_ID;

		private bool sprachhelfer;

		private int antrittnr;

		private int pTheorie_ID;

		public int Antrag_ID
		{
			get
			{
				return this.antrag_ID;
			}
			set
			{
				this.antrag_ID = value;
			}
		}

		public int Antrittnr
		{
			get
			{
				return this.antrittnr;
			}
			set
			{
				this.antrittnr = value;
			}
		}

		public int PTheorie_ID
		{
			get
			{
				return this.pTheorie_ID;
			}
			set
			{
				this.pTheorie_ID = value;
			}
		}

		public int Pm_ID
		{
			get
			{
				return this.pm_ID;
			}
			set
			{
				this.pm_ID = value;
			}
		}

		public int Sprache_ID
		{
			get
			{
				return this.sprache_ID;
			}
			set
			{
				this.sprache_ID = value;
			}
		}

		public bool Sprachhelfer
		{
			get
			{
				return this.sprachhelfer;
			}
			set
			{
				this.sprachhelfer = value;
			}
		}

		/// <summary>
		/// Leaves all IDs at 0 and Sprachhelfer false until the properties are set.
		/// </summary>
		public Antritt()
		{
		}
	}
}
