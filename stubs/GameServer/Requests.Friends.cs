// Stand-in for the game's server: a friend's (or guild member's) details, and the friend requests the
// other players have sent (player.json's friendRequests) accepted or rejected, friends removed.
// The other players' equipment and followers aren't kept: their details carry none.
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		private static void Friends()
		{
			Answer<IntValueProto, FriendDetailResponseProto>(MsgType.C2S_SOCIAL_OTHER_PLAYER_DETAIL, MsgType.S2C_SOCIAL_OTHER_PLAYER_DETAIL, (s, q, r) =>
			{
				Player.Opponent other = s.Player.Opponents.Find(o => o.Id == q.value);
				if (other == null)
				{
					r.result = FAILED;
					return;
				}
				r.player = Proto.New<PlayerDetailProto>();
				r.player.id = other.Id;
				r.player.name = other.Name;
				r.player.isMale = other.IsMale;
				r.player.level = other.Level;
				r.player.battlePower = other.BattlePower;
			});
			On<IntValueProto>(MsgType.C2S_SOCIAL_FRIEND_ACCEPT, (s, q) =>
			{
				Player p = s.Player;
				Player.Opponent other = p.Opponents.Find(o => o.Id == q.value);
				if (other == null || !p.FriendRequests.Contains(q.value) || p.Friends.Count >= FriendLimit)
				{
					s.Send(MsgType.S2C_SOCIAL_FRIEND_ACCEPT, new VariableValueProto { id = q.value, value = FAILED });
					return;
				}
				p.FriendRequests.Remove(q.value);
				p.Friends.Add(q.value);
				s.Send(MsgType.S2C_SOCIAL_FRIEND_ADDED, BuildBriefPlayer(other, true));
				s.Send(MsgType.S2C_SOCIAL_FRIEND_ACCEPT, new VariableValueProto { id = q.value, value = 0 });
			});
			On<IntValueProto>(MsgType.C2S_SOCIAL_FRIEND_REJECT, (s, q) =>
			{
				bool asked = s.Player.FriendRequests.Remove(q.value);
				s.Send(MsgType.S2C_SOCIAL_FRIEND_REJECT, new VariableValueProto { id = q.value, value = asked ? 0 : FAILED });
			});
			// The friend leaves the list (S2C_SOCIAL_FRIEND_DELETE), then the answer.
			On<IntValueProto>(MsgType.C2S_SOCIAL_FRIEND_REMOVE, (s, q) =>
			{
				bool removed = s.Player.Friends.Remove(q.value);
				if (removed)
				{
					s.Send(MsgType.S2C_SOCIAL_FRIEND_DELETE, Int(q.value));
				}
				s.Send(MsgType.S2C_SOCIAL_FRIEND_REMOVE, new VariableValueProto { id = q.value, value = removed ? 0 : FAILED });
			});
		}
	}
}
