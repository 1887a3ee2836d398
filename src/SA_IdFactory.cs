using System;
using System.Linq;

public class SA_IdFactory {

	private const string PP_ID_KEY = "SA_IdFactory_Key";
	private static Random random = new Random();

	// Property RandomString - return string with len 8 from "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789"
	public static string RandomString {

		get {

			string _chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			// One Random serves every read, so reads within one clock tick differ; 36 symbols over
			// 8 places give 36^8 possible codes.
			string result = new string(
				Enumerable.Repeat(_chars, 8)
					.Select(s => s[random.Next(s.Length)])
					.ToArray());

			return result;
		}
	}

	// Property returns _id variable increased on next id


	public static int NextId {
		get {

			// The first read ever returns 1 and stores it; each later read returns the stored
			// value plus one.
			int _id = 1;
		
				if (UnityEngine.PlayerPrefs.HasKey (PP_ID_KEY)) {
					_id = UnityEngine.PlayerPrefs.GetInt (PP_ID_KEY);
					_id++;
				} 
					UnityEngine.PlayerPrefs.SetInt (PP_ID_KEY, _id);
			
			return _id;
		}
	}



}
