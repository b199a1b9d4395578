// Stand-in for the game's save server: a small HTTP/1.1 server on loopback that stores uploaded saves, serves them back and converts currencies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SaveServer;

/// <summary>
/// Start binds the loopback port and runs a background thread that accepts connections and hands
/// each one to the thread pool; Serve answers one request there and the connection is then closed.
/// Stopping the returned listener makes the accept throw, which ends the loop. Serve reads the
/// request line and headers and answers 400 on a malformed header. Otherwise it reads
/// Content-Length bytes, then stores a POST under its name query value, converts an amount with the
/// rates in rates.txt, or returns a stored file.
/// </summary>
public static class Server {
	const string Currency = "/ConvertCurrency.php";

	// Listens on loopback at port, storing files in folder, until disposed.
	public static IDisposable Start(int port, string folder) {
		Directory.CreateDirectory(folder);
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(() => {
			try {
				while (true) {
					TcpClient client = listener.AcceptTcpClient();
					ThreadPool.QueueUserWorkItem(_ => {
						using (client) {
							try {
								Serve(client.GetStream(), folder);
							} catch (Exception e) {
								Console.WriteLine("error: " + e.Message);
							}
						}
					});
				}
			} catch (SocketException) {
				// the listener was stopped
			}
		}) { IsBackground = true }.Start();
		return listener;
	}

	static void Serve(NetworkStream stream, string folder) {
		string[] request = ReadLine(stream).Split(' ');
		int length = 0;
		bool malformed = false;
		string line;
		while ((line = ReadLine(stream)).Length > 0) {
			int colon = line.IndexOf(':');
			// HTTP/1.1 refuses a field name with whitespace before its colon, and a bare CR.
			malformed |= colon <= 0 || line.Substring(0, colon).Any(char.IsWhiteSpace) || line.Contains('\r');
			if (!malformed && line.Substring(0, colon).Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) {
				length = int.Parse(line.Substring(colon + 1).Trim());
			}
		}
		if (malformed) {
			Answer(stream, 400, "Bad Request", "malformed header");
			return;
		}
		byte[] body = new byte[length];
		stream.ReadExactly(body);

		string target = request[1];
		if (!target.StartsWith("/")) target = new Uri(target).PathAndQuery;
		string[] parts = target.Split(new[] { '?' }, 2);
		string path = Uri.UnescapeDataString(parts[0]);
		Dictionary<string, string> query = (parts.Length > 1 ? parts[1] : "").Split('&')
			.Select(pair => pair.Split(new[] { '=' }, 2)).Where(pair => pair.Length == 2)
			.ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => Uri.UnescapeDataString(pair[1].Replace('+', ' ')));
		Console.WriteLine(request[0] + " " + target);

		// The uploads folder's GET and the upload script's POST, at whatever path the game names.
		if (request[0] == "POST") {
			string name = Path.GetFileName(query["name"]);
			File.WriteAllBytes(Path.Combine(folder, name), body);
			Answer(stream, 200, "OK", "saved " + name + " (" + length + " bytes)");
		} else if (path.EndsWith(Currency)) {
			Dictionary<string, double> rates = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "rates.txt"))
				.Select(rate => rate.Split(' ')).Where(rate => rate.Length == 2)
				.ToDictionary(rate => rate[0], rate => double.Parse(rate[1], CultureInfo.InvariantCulture));
			string from = query["fromCurrency"], to = query["toCurrency"];
			if (rates.ContainsKey(from) && rates.ContainsKey(to)) {
				double amount = double.Parse(query["amount"], CultureInfo.InvariantCulture) * rates[to] / rates[from];
				Answer(stream, 200, "OK", amount.ToString("0.##", CultureInfo.InvariantCulture));
			} else {
				Answer(stream, 400, "Bad Request", "unknown currency");
			}
		} else {
			string file = Path.Combine(folder, Path.GetFileName(path));
			if (File.Exists(file)) Answer(stream, 200, "OK", File.ReadAllBytes(file));
			else Answer(stream, 404, "Not Found", "no such file");
		}
	}

	// A line up to \n, without the \r before it.
	static string ReadLine(NetworkStream stream) {
		StringBuilder line = new StringBuilder();
		int c;
		while ((c = stream.ReadByte()) >= 0 && c != '\n') {
			line.Append((char)c);
		}
		if (line.Length > 0 && line[line.Length - 1] == '\r') line.Length--;
		return line.ToString();
	}

	static void Answer(NetworkStream stream, int status, string reason, string text) {
		Answer(stream, status, reason, Encoding.UTF8.GetBytes(text));
	}

	static void Answer(NetworkStream stream, int status, string reason, byte[] body) {
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " " + reason + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(body, 0, body.Length);
	}
}

public static class Program {
	// SaveServer [port (80)] [folder (saves)]: runs until Ctrl+C.
	public static void Main(string[] args) {
		int port = args.Length > 0 ? int.Parse(args[0]) : 80;
		string folder = args.Length > 1 ? args[1] : "saves";
		Server.Start(port, folder);
		Console.WriteLine("Save server listening on http://localhost:" + port + "/, files in " + Path.GetFullPath(folder));
		Thread.Sleep(Timeout.Infinite);
	}
}
