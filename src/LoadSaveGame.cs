/*
 * Fetches a named file from a fixed HTTP server over a raw TCP socket and saves its body locally.
 * startDownload sends the request and reads the headers synchronously to get Content-Length.
 * Update then copies body bytes once per frame until that count is reached. Both share the socket,
 * file and counter fields, so startDownload must run first.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using UnityEngine.UI;

public class LoadSaveGame : MonoBehaviour {
	public string serverPath="downloads.example";
	private string uri="/testing/minipolis/uploads/";
	private string namefile="data.dat";
	private string filepath;
	private uint contentLength;
	private int n;
	private int read;
	private NetworkStream networkStream;
	private FileStream fileStream;
	private Socket client;
	private bool startDownloadCondition;
	
	void  Start ()
	{
	}
	
	public bool startDownload(string name)
	{
		n = 0;
		string path = uri+name;
		// Spaces in the name become %20, and Connection: close makes the server end the stream
		// after the body.
		string cmdString = "GET " + path.Replace(" ", "%20")+" HTTP/1.1"+"\r\n"+"Host: "+serverPath+"\r\n"+"User-Agent: undefined"+"\r\n"+"Connection: close"+"\r\n\r\n";
		
		Debug.Log(cmdString);
		
		client = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
		client.Connect(serverPath,80);
		networkStream = new NetworkStream(client);
		
		Byte[] sendBytes = Encoding.Default.GetBytes(cmdString);
		networkStream.Write(sendBytes, 0, sendBytes.Length);
	
		BinaryReader reader = new BinaryReader(networkStream, Encoding.Default);

		string receivedData = string.Empty;
		string temp;
		// Reads each header line char by char up to its CR, then consumes the LF; the first empty
		// line ends the loop, leaving the stream at the first body byte.
		do
		{
			temp = string.Empty;
			
			char c = '\0';
			while((c = reader.ReadChar())!= '\r')
			{
				temp += c;
			}
			c = reader.ReadChar();
			
			receivedData += temp+"\r\n";
		}while(temp.Length > 0);
		
		Debug.Log(receivedData);
		
		Regex contentLengthRegex = new Regex("(?<=Content-Length:\\s)\\d+", RegexOptions.IgnoreCase);
		contentLength = UInt32.Parse(contentLengthRegex.Match(receivedData).Value);
		
		
		// Only a body longer than 212 bytes opens the output file and arms Update; otherwise the
		// socket is closed here.
		if (contentLength>212)
		{
			fileStream = new FileStream(CoreManager.pathCard+"mp/data.dat", FileMode.Create);
			
			startDownloadCondition=true;
		}
		else
		{
			client.Close();
		}
		return startDownloadCondition;
	}
	
	void Update ()
	{
		if (startDownloadCondition)
		{
			byte[] block = new byte[262144];
			
			// Reads whatever has arrived, at most 262144 bytes a frame; a Content-Length of 600000
			// needs at least three reads (262144, 262144, 75712).
			if (n < (long)contentLength)
			{   
				if (networkStream.DataAvailable)
				{
					read = networkStream.Read(block, 0, block.Length);
					n += read;
					fileStream.Write(block, 0, read);
				}
				
				Debug.Log("Download : " + n + " of " + contentLength + " bytes... ");
			}
			else
			{
				// Clean up
				startDownloadCondition=false;
				fileStream.Flush();
				fileStream.Close();
				client.Close();
				
				if(Application.loadedLevel==1)
				{
					Application.LoadLevel (3);
				}
			}
		}
	}
}
