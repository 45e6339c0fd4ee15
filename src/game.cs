	/// <summary>
	/// Group of Record game events. The three RecordAchieve events carry nothing and are unstored.
	/// The regen loss, god boon and tile waste events only hold their constructor values, with
	/// storeEvent left at its default. RecordPlayerHealthEvent snapshots the player's health when
	/// it is built, so ToString reports the change against that value, for example "5 Health (from
	/// 20)". RecordPlayerTakeDamageEvent is explicitly stored and prints its damage.
	/// </summary>
	public class RecordAchieveDamageEvent : GameEvent
	{
		public RecordAchieveDamageEvent()
		{
			storeEvent = false;
		}
	}

	public class RecordAchieveHealthEvent : GameEvent
	{
		public RecordAchieveHealthEvent()
		{
			storeEvent = false;
		}
	}

	public class RecordAchieveManaEvent : GameEvent
	{
		public RecordAchieveManaEvent()
		{
			storeEvent = false;
		}
	}


	public class RecordEnemyRegenLossEvent : GameEvent
	{
		public EnemyBase enemy;
		public int damage;

		public RecordEnemyRegenLossEvent(EnemyBase _enemy, int _damage)
		{
			enemy = _enemy;
			damage = _damage;
		}
	}

	public class RecordGodBoonEvent : GameEvent
	{
		public int pietyCost;
		public GodBase god;
		public string boonName;
		public RecordGodBoonEvent(int _pietyCost, GodBase _god, string _boonName)
		{
			pietyCost = _pietyCost;
			god = _god;
			boonName = _boonName;
		}
	}

	public class RecordPlayerHealthEvent : GameEvent
	{
		public PlayerObject player;
		public int currentHealth;
		public int healthChange;

		public RecordPlayerHealthEvent(PlayerObject _player, int _healthChange)
		{
			player = _player;
			currentHealth = _player.Health;
			healthChange = _healthChange;
		}

		public override string ToString()
		{
			return base.ToString() + " " + healthChange + " Health (from " + currentHealth + ")";
		}
	}

	public class RecordPlayerTakeDamageEvent : GameEvent
	{
		public PlayerObject player;
		public int damage;

		public RecordPlayerTakeDamageEvent(PlayerObject _player, int _damage)
		{
			player = _player;
			damage = _damage;
			storeEvent = true;
		}

		public override string ToString()
		{
			return base.ToString() + " (Damage: " + damage + ")";
		}
	}

	public class RecordTileWasteEvent : GameEvent
	{
		public int wasteNum;

		public RecordTileWasteEvent(int _wasteNum)
		{
			wasteNum = _wasteNum;
		}
	}
