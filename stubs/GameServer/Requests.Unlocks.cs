// Stand-in for the game's server: the functions the player has unlocked, by UnlockConfig's rows
// (type 1 reborns, 2 the player's level, 3 a normal stage beaten, 4 the VIP level), on top of
// player.json's functions; new ones reach the client as they open (a level up, a stage beaten,
// and at each heartbeat for the rest). Also the hang-up's start time the client counts its clock
// from.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		/// <summary>
		/// Adds the functions whose condition the player now meets to the player's, and sends them
		/// (only at login is nothing sent: the enter-game message carries them all).
		/// </summary>
		public static void UnlockFunctions(Session s, bool send)
		{
			Player p = s.Player;
			FunctionLockChangeProto change = new FunctionLockChangeProto();
			foreach (m.UnlockConfig row in Configs.Rows<m.UnlockConfig>("UnlockConfig"))
			{
				if (!p.Functions.Contains(row.ID) && Unlocked(p, row))
				{
					p.Functions.Add(row.ID);
					change.functions.Add(new IntBoolProto { intValue = row.ID, boolValue = true });
				}
			}
			if (send && change.functions.Count > 0)
			{
				s.Send(MsgType.S2C_FUNCTION_LOCK_CHANGE, change);
			}
		}

		private static bool Unlocked(Player p, m.UnlockConfig row)
		{
			switch (row.UnlockType)
			{
				case 1: return p.Reborns >= row.UnlockValue;
				case 2: return p.Level >= row.UnlockValue;
				case 3: return StageBeaten(p, row.UnlockValue);
				case 4: return p.VipLevel >= row.UnlockValue;
			}
			return false;
		}

		/// <summary>
		/// A normal-rank stage is beaten once a later one is open (the order of the configs).
		/// </summary>
		private static bool StageBeaten(Player p, int stage)
		{
			return StageOrder(sOpenedRank, OpenedStageId(p)) > StageOrder(1, stage);
		}

		/// <summary>
		/// The time the hang-up bag has gathered since (the client's hang-up clock): the start of
		/// the hang-up, or the last take of the bag if later; the last take while not hung up.
		/// </summary>
		private static long HangUpSince(Player p)
		{
			return Math.Max(p.HangUpStart, p.LastHangUpTake);
		}
	}
}
