/*
 * Looks up English texts by key. An unknown key comes back unchanged, so "msg_freeflight" gives
 * its sentence and "xyz" gives "xyz". Several mission texts hold | characters between sentences,
 * and they are returned as they are.
 */
using System.Collections.Generic;

public class Localization
{
	static Dictionary<string, string> texts = new Dictionary<string, string>
	{
		{ "msg_missioncomplete", "Mission complete!" },
		{ "msg_campaign1complete", "Campaign complete! Well done, pilot." },
		{ "msg_flytocarrier", "Fly to the carrier." },
		{ "msg_landoncarrier", "Land on the carrier: lower the hook and catch a cable." },
		{ "msg_clearedland", "You are cleared to land." },
		{ "msg_flytoairbase", "Fly to the airbase." },
		{ "msg_landonairbase", "Land on the airbase runway and stop." },
		{ "msg_freeflight", "Free flight: fly wherever you like." },
		{ "msg_takeoffroad", "Take off from the road." },
		{ "msg_takeoffcarrier", "Take off from the carrier." },
		{ "msg_clearedtakeoff", "You are cleared for take-off." },
		{ "msg_flytotarget", "Fly to the target area." },
		{ "msg_selecttargets", "Select the targets with the radar." },
		{ "msg_bombing", "Targets marked: the bombers are on their way." },
		{ "msg_mission13", "Our airfield has been bombed.|Take off from the road outside the base.|Then fly to the carrier and land on it." },
		{ "msg_mission13a", "Take off from the road, fly to the carrier and land on it." },
		{ "msg_mission14", "An enemy port lies to the north.|Take off from the carrier and fly to the port.|Mark its targets for the bombers, then come back." },
		{ "msg_mission14a", "Fly to the port, select the three targets, return to the carrier." },
		{ "msg_mission15", "One last flight: reach the airbase.|Your aircraft is old and may be damaged.|If it is, land on the sea." },
		{ "msg_mission15a", "Take off from the carrier and fly to the airbase." },
		{ "msg_mission15b", "You have been hit! Land on the water." },
	};

	public static string GetLocalizedString(string key)
	{
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
