using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using static OldScreens;

public class VersionCheckTests : GameTest
{
	static readonly AutoResetEvent served = new AutoResetEvent(false);

	// Serves the current version on 127.0.0.1 at a free port and points the game's URLs at it.
	static HttpListener Serve(string version)
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		var server = new HttpListener();
		server.Prefixes.Add("http://127.0.0.1:" + port + "/");
		server.Start();
		new Thread(() =>
		{
			try
			{
				while (server.IsListening)
				{
					var context = server.GetContext();
					byte[] body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/levels/currentversion.php" ? version : "");
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
					served.Set();
				}
			}
			catch (HttpListenerException) { }
		}) { IsBackground = true }.Start();
		WWW.ServerOverride = "http://127.0.0.1:" + port;
		return server;
	}

	static GUITexture Texture(string name, float y)
	{
		var t = new GameObject(name).AddComponent<GUITexture>();
		t.transform.position = new Vector3(0.5f, y, 0);
		t.transform.localScale = new Vector3(0.2f, 0.1f, 1);
		return t;
	}

	// The splash as the scene lays it out: the title, Premenu, and LevelParser with its update popup below the screen.
	static void LaySplash()
	{
		Texture("Title", 0.5f);
		var splash = new GameObject("Splash");
		splash.AddComponent<AudioSource>();
		splash.AddComponent<Premenu>();
		Premenu.runWithOutStop = true;
		var parser = new GameObject("LevelParser");
		new GameObject("CountDowntimer").AddComponent<GUIText>().transform.SetParent(parser.transform);
		var lp = parser.AddComponent<LevelParser>();
		lp.loadingscreen = new GameObject("Loadingscreen");
		lp.UpdatePopup = Texture("UpdatePopup", -0.45f);
		lp.updateBtn = Texture("UpdateBtn", -0.48f);
		lp.CloseBtn = Texture("CloseBtn", -0.65f);
		foreach (var t in new[] { lp.UpdatePopup, lp.updateBtn, lp.CloseBtn }) t.transform.SetParent(parser.transform);
	}

	static Vector2 Center(GUITexture t)
	{
		Rect r = t.GetScreenRect();
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	// Starts the splash, lets the answer arrive, and runs on.
	static void RunWaiting(float seconds)
	{
		Host.Frame();
		Assert.True(served.WaitOne(10000));
		Thread.Sleep(100);
		Host.Run(seconds);
	}

	[Fact]
	public void SameVersionGoesOnNewerVersionHoldsTheSplashUntilClosed()
	{
		using (var server = Serve("21"))
		{
			LaySplash();
			RunWaiting(4.1f);
			Assert.Equal("Menu", Application.loadedLevelName);
			Assert.Equal("", PlayerPrefs.GetString("ulevelss"));
			Assert.True(PlayerPrefs.HasKey("createulevels"));
		}

		Host.Reset();
		using (var server = Serve("22"))
		{
			LaySplash();
			RunWaiting(5f);
			Assert.NotEqual("Menu", Application.loadedLevelName);
			var close = LevelParser.mee.CloseBtn;
			Assert.Equal(0.8f, close.transform.position.y, 3);
			Host.Click(Center(LevelParser.mee.updateBtn));
			Assert.Contains(Host.Log, l => l.Contains("OpenURL market://"));
			Host.Click(Center(close));
			Host.Run(1.1f);
			Assert.Equal("Menu", Application.loadedLevelName);
		}
		NoExceptions();
		Premenu.runWithOutStop = true;
	}
}
