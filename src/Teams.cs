using UnityEngine;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// Parses Team_xml once in Start into one dictionary per Team element, keyed by child element name.
/// </summary>
public class Teams : MonoBehaviour
{

	// Use this for initialization
	public TextAsset Team_xml;
	Dictionary<string,string>  obj;
	

	List<Dictionary<string,string> > Teams_List = new List<Dictionary<string,string> > ();

	void GetTeams ()
	{
		XmlDocument doc = new XmlDocument ();
		// With a null resolver, the document fetches no external DTDs or entities.
		doc.XmlResolver = null;
		doc.LoadXml (Team_xml.text);

		XmlNodeList nodeList = doc.GetElementsByTagName ("Team");

		foreach (XmlNode node in nodeList) {
			XmlNodeList detailsList = node.ChildNodes;
			
			// Each team gets a fresh dictionary, so list entries share no state.
			obj = new Dictionary<string,string> ();
			
			foreach (XmlNode detail in detailsList) {
				
				if (detail.Name == "Name") {
					// Dictionary.Add throws if a team repeats a child element. Child names not
					// listed here are ignored.
					obj.Add ("Name", detail.InnerText);
				}
				if (detail.Name == "ID") {
					obj.Add ("ID", detail.InnerText);
				}
				
				if (detail.Name == "P1") {
					obj.Add ("P1", detail.InnerText);			
				}
				if (detail.Name == "P2") {
					obj.Add ("P2", detail.InnerText);			
				}
				if (detail.Name == "P3") {
					obj.Add ("P3", detail.InnerText);			
				}
				if (detail.Name == "P4") {
					obj.Add ("P4", detail.InnerText);			
				}
				if (detail.Name == "P5") {
					obj.Add ("P5", detail.InnerText);			
				}
				if (detail.Name == "P6") {
					obj.Add ("P6", detail.InnerText);			
				}
				if (detail.Name == "P7") {
					obj.Add ("P7", detail.InnerText);			
				}
				if (detail.Name == "P8") {
					obj.Add ("P8", detail.InnerText);			
				}
				if (detail.Name == "P9") {
					obj.Add ("P9", detail.InnerText);			
				}
					if (detail.Name == "P10") {
					obj.Add ("P10", detail.InnerText);			
				}
				
					if (detail.Name == "P11") {
					obj.Add ("P11", detail.InnerText);			
				}	
				
				
			}	
			
			Teams_List.Add (obj);
			
			
		}
	}
	void Start ()
	{
		GetTeams ();
	}


	/// <summary>
	/// Returns the first team whose ID text matches id exactly and case-sensitively. Returns null
	/// when none matches or before Start has run.
	/// </summary>
	public Dictionary<string,string>  GetTeamByID (string id)
	{		
		foreach (Dictionary<string,string> _temp in Teams_List) {
			if (_temp.ContainsKey ("ID") && _temp ["ID"] == id) {
				return _temp;						
			}
			
		}
		return null;
		
	}

}
public class UserData
{
	public DemoData _iUser;
	/// <summary>
	/// Struct, so _iUser starts with zeroed coordinates and a null name.
	/// </summary>
	public struct DemoData
	{
		public float x;
		public float y;
		public float z;
		public string name;
	}
}
