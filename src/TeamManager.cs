/*
 * Writes team data as XML to Teams.xml under the application data path. Start fills a TeamData
 * with a team name and one player. It serializes that object with XmlSerializer into a UTF-8
 * string, and CreateXML replaces any existing file with the text. LoadXML reads the same file back
 * into _data.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

public class TeamManager : MonoBehaviour
{

	// Use this for initialization
	private string _FileLocation;
	private string _FileName;
	private TeamData teamData;
	private string _data;

	void Start ()
	{
		_FileLocation = Application.dataPath;
		_FileName = "Teams.xml";
		teamData = new TeamData ();
		SaveTeamXML ();
	}

	private void LoadTeamXML ()
	{
		LoadXML ();
		if (_data != string.Empty) {
		}
	}

	private void SaveTeamXML ()
	{
		teamData._Teams.TeamName = "India";
		teamData._Teams.Player1 = "Sachin";
		_data = SerializeObject (teamData);
		CreateXML ();
	}

	private string UTF8ByteArrayToString (byte[] characters)
	{
		return new UTF8Encoding ().GetString (characters);
	}

	private byte[] StringToUTF8ByteArray (string pXmlString)
	{
		return new UTF8Encoding ().GetBytes (pXmlString);
	}

	/// <summary>
	/// The serializer is always built for TeamData, whatever type pObject has. The XML is written
	/// to memory as UTF-8 bytes and decoded back into a string.
	/// </summary>
	private string SerializeObject (object pObject)
	{
		MemoryStream memoryStream = new MemoryStream ();
		XmlSerializer xs = new XmlSerializer (typeof(TeamData));
		XmlTextWriter xmlTextWriter = new XmlTextWriter (memoryStream, Encoding.UTF8);
		xs.Serialize (xmlTextWriter, pObject);
		return UTF8ByteArrayToString (memoryStream.ToArray ());
	}

	private object DeserializeObject (string pXmlizedString)
	{
		XmlSerializer xs = new XmlSerializer (typeof(TeamData));
		MemoryStream memoryStream = new MemoryStream (StringToUTF8ByteArray (pXmlizedString));
		return xs.Deserialize (memoryStream);	
	}

	private void CreateXML ()
	{
		StreamWriter writer;
		FileInfo file = new FileInfo (Path.Combine (_FileLocation, _FileName));
		// An existing file is deleted first, so each save replaces the whole file.
		if (!file.Exists) {
			writer = file.CreateText ();
		} else {
			file.Delete ();
			writer = file.CreateText ();
		}
		writer.Write (_data);
		writer.Close ();
		Debug.Log ("File written.");
	}

	private void LoadXML ()
	{
		// File.OpenText throws if the file is missing, so this needs a prior save.
		StreamReader r = File.OpenText (Path.Combine (_FileLocation, _FileName));
		_data = r.ReadToEnd ();
		r.Close ();
		Debug.Log ("File Read");
	}

	public class TeamData
	{
		/// <summary>
		/// Teams fields left unset stay null; only TeamName and Player1 are assigned in this class.
		/// </summary>
		public Teams _Teams;
		public struct Teams
		{
			public string TeamName;
			public string Player1;
			public string Player2;
			public string Player3;
			public string Player4;
			public string Player5;
			public string Player6;
			public string Player7;
			public string Player8;
			public string Player9;
			public string Player10;
			public string Player11;
		}
	}
}
