/*
 * A loopback TcpListener plays the server: the client connects to it, and each test writes framed
 * protobuf messages onto the accepted socket. Deliver then runs NetReceiver until a trailing
 * marker shows up in GameData. That way every assertion reads the state after its own message was
 * handled. The constructor enters a player before each test and Dispose closes the sockets and
 * resets the engine. The tests share only the static marker counter.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using lanmetia;
using ProjectL.Network;
using ProtoBuf;
using UnityEngine;
using Xunit;

// What the server sends reaches GameData through NetReceiver, as NetworkSys runs it.
public class ClientDataTests : IDisposable
{
	/// <summary>
	/// Port 0 lets the operating system choose a free port, which is read back from LocalEndpoint
	/// when connecting.
	/// </summary>
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	readonly TcpClient server;
	readonly NetworkStream stream;
	readonly NetReceiver receiver = new NetReceiver();
	/// <summary>
	/// This counter is static so every mark in the process is new; a mark reused by a later test
	/// could already match the energy and end Deliver's wait early.
	/// </summary>
	static double marks;

	// The objects of "Global" the handlers look up, a socket to a loopback server, and the
	// player entered with its name, level, currencies, three items, two retinues and two weapons.
	public ClientDataTests()
	{
		// Engine.Reset runs here and again in Dispose, around the Global objects each test builds.
		Engine.Reset();
		GameObject global = new GameObject("Global");
		global.AddComponent<GameMain>();
		GameData.Instance.ResetGameData();
		global.AddComponent<GameTimeManager>();
		global.AddComponent<NoticeManager>();
		new GameObject("LoadingManager").AddComponent<LoadingManager>();

		listener.Start();
		// Connect runs before AcceptTcpClient, which blocks until it takes the waiting connection
		// from the listener.
		Assert.True(Client.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
		server = listener.AcceptTcpClient();
		stream = server.GetStream();

		// Depth 3 gives the character's nested sections empty instances, so the item, retinue and
		// weapon lists below can be added to.
		EnterGameCharProto c = Filled<EnterGameCharProto>(3);
		c.cid = 7;
		c.name = "Hero";
		c.lv = 4;
		c.gold = 5000;
		c.diamond = 300;
		c.items.items.Add(new ItemProto { id = 22, num = 3, type = 5 });
		c.items.items.Add(new ItemProto { id = 50002, num = 10, type = 5 });
		c.items.items.Add(new ItemProto { id = 50004, num = 5, type = 5 });
		c.retinues.Add(Retinue(301, 1));
		c.retinues.Add(Retinue(307, 2));
		c.weapons.weapons.Add(Weapon(101, 3, true));
		c.weapons.weapons.Add(Weapon(103, 1, false));
		c.weapons.equippedIds.values.Add(101);
		// The character is serialized on its own and carried as bytes inside the enter-game reply.
		MemoryStream data = new MemoryStream();
		Serializer.Serialize(data, c);
		// Deliver returns only once the reply has been handled, so each test starts with the
		// player entered.
		Deliver(MsgType.S2C_ENTERGAMERET, new EnterGameRetProto { data = data.ToArray() });
	}

	public void Dispose()
	{
		// The client is closed first, then the server socket and the listener, and then the engine
		// is reset.
		Client.Instance.Close();
		server.Close();
		listener.Stop();
		Engine.Reset();
	}

	static C_PlayerInfo Player
	{
		get { return GameData.Instance.playerInfo; }
	}

	[Fact]
	public void EnterGameFillsThePlayer()
	{
		Assert.Equal("Hero", Player.Name);
		Assert.Equal(4, Player.Lv);
		Assert.Equal(5000, Player.Gold);
		Assert.Equal(300, Player.Diamond);
		Assert.Equal(new[] { "22:3", "50002:10", "50004:5" }, Player.Items.Items.Select(i => i.ItemID + ":" + i.Num));
		Assert.Equal(new[] { "301:1", "307:2" }, Player.retinueList.Select(r => r.ItemID + ":" + r.LV));
		Assert.Equal(new[] { 101 }, Player.equippedWeaponList.Select(w => w.ItemID));
		Assert.Equal(new[] { 103 }, Player.notEquipppedWeaponList.Select(w => w.ItemID));
		Assert.Equal(3, Player.equippedWeaponList[0].LV);
	}

	[Fact]
	public void ItemCountChangesUpdateAddAndRemoveItems()
	{
		// Counts are set outright, not added: 22 goes from 3 to 8, 50005 is new at 2, and 50004 at
		// 0 must disappear.
		Deliver(MsgType.S2C_ITEM_NUM_CHANGE, new VariableValueProto { id = 22, value = 8 });
		Deliver(MsgType.S2C_ITEM_NUM_CHANGE, new VariableValueProto { id = 50005, value = 2 });
		Deliver(MsgType.S2C_ITEM_NUM_CHANGE, new VariableValueProto { id = 50004, value = 0 });
		// An id no config knows is not added.
		Deliver(MsgType.S2C_ITEM_NUM_CHANGE, new VariableValueProto { id = 99999, value = 1 });
		Assert.Equal(new[] { "22:8", "50002:10", "50005:2" }, Player.Items.Items.Select(i => i.ItemID + ":" + i.Num));
	}

	[Fact]
	public void RetinueExperienceChangeSetsLevelAndExperience()
	{
		RetinueExpChangeProto change = new RetinueExpChangeProto();
		// Only retinue 307 is in the change, so 301 must keep level 1.
		change.retinueExpInfo.Add(new RetinueExpInfoProto { retinueId = 307, level = 3, exp = 40 });
		Deliver(MsgType.S2C_RETINUE_LEVEL_EXPERIENCE_CHANGE, change);
		C_Retinue retinue = Player.retinueList.Single(r => r.ItemID == 307);
		Assert.Equal(3, retinue.LV);
		Assert.Equal(40, retinue.Exp);
		Assert.Equal(1, Player.retinueList.Single(r => r.ItemID == 301).LV);
	}

	[Fact]
	public void WeaponAddJoinsTheUnequippedWeapons()
	{
		// The weapon is sent with equipped true, yet it must end up last among the weapons and
		// unequipped.
		Deliver(MsgType.S2C_WEAPON_ADD, Weapon(102, 2, true));
		Assert.Equal(new[] { 101, 103, 102 }, Player.Weapons.Weapons.Select(w => w.ItemID));
		Assert.Equal(new[] { 103, 102 }, Player.notEquipppedWeaponList.Select(w => w.ItemID));
		Assert.False(Player.Weapons.Weapons.Last().Equipped);
	}

	[Fact]
	public void CurrencyChangesSetGoldAndDiamonds()
	{
		// Gold of 1234567890123, past the int range, must come through whole.
		Deliver(MsgType.S2C_HUMAN_GOLD_CHANGE, new DoubleValueProto { value = 1234567890123 });
		Deliver(MsgType.S2C_HUMAN_DIAMOND_CHANGE, new IntValueProto { value = 42 });
		Assert.Equal(1234567890123, Player.Gold);
		Assert.Equal(42, Player.Diamond);
	}

	static RetinueProto Retinue(int id, int lv)
	{
		RetinueProto retinue = Filled<RetinueProto>(1);
		retinue.id = id;
		retinue.lv = lv;
		retinue.rank = 1;
		retinue.star = 1;
		return retinue;
	}

	static WeaponProto Weapon(int id, int lv, bool equipped)
	{
		WeaponProto weapon = Filled<WeaponProto>(2);
		weapon.id = id;
		weapon.lv = lv;
		weapon.rank = 1;
		weapon.raise = 1;
		weapon.equipped = equipped;
		return weapon;
	}

	// A contract with every nested contract set (empty) to the given depth, as a server sends the
	// sections the client's builders read without checks.
	static T Filled<T>(int depth) where T : new()
	{
		return (T)Fill(new T(), depth);
	}

	static object Fill(object contract, int depth)
	{
		foreach (PropertyInfo p in contract.GetType().GetProperties())
		{
			Type type = p.PropertyType;
			// Only writable, still-null properties whose type is a proto contract are filled, each
			// one level shallower. Lists, strings and numbers are left as they are, and depth 0
			// stops the recursion.
			if (depth > 0 && p.CanWrite && p.GetValue(contract) == null && type.GetCustomAttribute<ProtoContractAttribute>() != null)
			{
				p.SetValue(contract, Fill(Activator.CreateInstance(type), depth - 1));
			}
		}
		return contract;
	}

	// Sends one framed message (4-byte big-endian length, 4-byte big-endian number, payload), then
	// an energy change carrying a fresh mark, and runs the receiver once a frame, as NetworkSys
	// does, until the mark arrives: messages are handled in the order they are sent.
	void Deliver(int type, object contract)
	{
		Write(type, contract);
		// The pre-increment gives each call a mark above all earlier ones: 1, 2, 3 and so on.
		double mark = ++marks;
		Write(MsgType.S2C_HUMAN_ENERGY_CHANGE, new EnergyChangeProto { energy = mark });
		DateTime deadline = DateTime.UtcNow.AddSeconds(5);
		// Player is null until enter-game is handled, so the constructor's Deliver waits on that
		// as well as on the mark.
		while (Player == null || Player.Energy != mark)
		{
			// After five seconds of polling the test fails with the message type instead of
			// hanging.
			Assert.True(DateTime.UtcNow < deadline, "message " + type + " was not handled");
			Thread.Sleep(5);
			// Each pass sleeps 5 ms and then calls Update on the test thread, the way one frame
			// would.
			receiver.Update();
		}
	}

	void Write(int type, object contract)
	{
		MemoryStream ms = new MemoryStream();
		// NonGeneric serializes by the object's runtime type, because the parameter is typed
		// object.
		Serializer.NonGeneric.Serialize(ms, contract);
		byte[] payload = ms.ToArray();
		byte[] frame = new byte[8 + payload.Length];
		int[] header = { payload.Length, type };
		for (int i = 0; i < 8; i++)
		{
			// i / 4 picks the length or the type, and the shift takes its bytes most significant
			// first: a 300-byte payload gives 00 00 01 2C.
			frame[i] = (byte)(header[i / 4] >> (8 * (3 - i % 4)));
		}
		payload.CopyTo(frame, 8);
		stream.Write(frame, 0, frame.Length);
	}
}
