/*
 * A singleton that reads a file packaged under the app's assets path through a jar:file URL and
 * returns its bytes as a rewound MemoryStream.
 */
using UnityEngine;
using System.IO;

public class ResConfigData : Singleton<ResConfigData> 
{
	 public  ResConfigData()
	  {
		
	  }
	
	public MemoryStream GetFileStream(string filePath)
	{
		
            string PathPrefix= "jar:file://" + Application.dataPath + "!/assets";
		  WWW file =  new WWW(PathPrefix+filePath);
                // Busy-waits until the load completes, which blocks the calling thread.
                while (!file.isDone){}
				
			 MemoryStream ms = new MemoryStream(file.bytes);
          
			 ms.Seek(0, SeekOrigin.Begin);
			return ms;
	}
	
	
}
