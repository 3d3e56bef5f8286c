/*
 * Loads team rosters from an XML text asset and looks them up by ID. Start turns every Team
 * element into a dictionary of its Name, ID and P1 to P11 child texts. The dictionaries are kept
 * in document order, and GetTeamByID scans that list. UserData is a separate holder for a position
 * and a name.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;

public class Teams : MonoBehaviour
{

	// Use this for initialization
	public TextAsset Team_xml;
	Dictionary<string,string>  teamInfo;
	

	List<Dictionary<string,string> > Teams_List = new List<Dictionary<string,string> > ();

	void GetTeams ()
	{
		XmlDocument doc = new XmlDocument ();
		// With no resolver, no external resources referenced by the document are fetched.
		doc.XmlResolver = null;
		doc.LoadXml (Team_xml.text);

		XmlNodeList nodeList = doc.GetElementsByTagName ("Team");

		foreach (XmlNode node in nodeList) {
			XmlNodeList detailsList = node.ChildNodes;
			
			teamInfo = new Dictionary<string,string> ();
			
			// Children with other names are skipped. A known child that repeats within one Team
			// makes Dictionary.Add throw.
			foreach (XmlNode detail in detailsList) {
				
				if (detail.Name == "Name") {
					teamInfo.Add ("Name", detail.InnerText);
				}
				if (detail.Name == "ID") {
					teamInfo.Add ("ID", detail.InnerText);
				}
				
				if (detail.Name == "P1") {
					teamInfo.Add ("P1", detail.InnerText);			
				}
				if (detail.Name == "P2") {
					teamInfo.Add ("P2", detail.InnerText);			
				}
				if (detail.Name == "P3") {
					teamInfo.Add ("P3", detail.InnerText);			
				}
				if (detail.Name == "P4") {
					teamInfo.Add ("P4", detail.InnerText);			
				}
				if (detail.Name == "P5") {
					teamInfo.Add ("P5", detail.InnerText);			
				}
				if (detail.Name == "P6") {
					teamInfo.Add ("P6", detail.InnerText);			
				}
				if (detail.Name == "P7") {
					teamInfo.Add ("P7", detail.InnerText);			
				}
				if (detail.Name == "P8") {
					teamInfo.Add ("P8", detail.InnerText);			
				}
				if (detail.Name == "P9") {
					teamInfo.Add ("P9", detail.InnerText);			
				}
					if (detail.Name == "P10") {
					teamInfo.Add ("P10", detail.InnerText);			
				}
				
					if (detail.Name == "P11") {
					teamInfo.Add ("P11", detail.InnerText);			
				}	
				
				
			}	
			
			Teams_List.Add (teamInfo);
			
			
		}
	}
	void Start ()
	{
		GetTeams ();
	}


	/// <summary>
	/// Returns the first team whose ID text equals id exactly. It returns null when none matches,
	/// and also before Start has run.
	/// </summary>
	public Dictionary<string,string>  GetTeamByID (string id)
	{		
		foreach (Dictionary<string,string> team in Teams_List) {
			if (team.ContainsKey ("ID") && team ["ID"] == id) {
				return team;						
			}
			
		}
		return null;
		
	}

}
public class UserData
{
	public DemoData _iUser;
	public struct DemoData
	{
		public float x;
		public float y;
		public float z;
		public string name;
	}
}
