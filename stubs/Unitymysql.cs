// A stand-in for the game's PHP server at http://localhost/unitymysql/, not that server: it answers
// Login.php from two visitors that it holds and Scolar.php from the fields posted.
using System.Net;
using System.Web;

public static class Unitymysql
{
    static readonly Dictionary<string, string> visitors = new() { ["alice"] = "secret", ["karim"] = "1234" };

    public static void Start()
    {
        var listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:80/unitymysql/");
        listener.Start();
        new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
    }

    static void Answer(HttpListenerContext context)
    {
        var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
        var reply = context.Request.Url.Segments.Last() switch
        {
            "Login.php" => visitors.TryGetValue(form["usr_nome"] ?? "", out var password) && password == form["usr_senha"]
                ? "Login accepter" : "Login refuser",
            // The form marks every field required with (*).
            "Scolar.php" => form.AllKeys.All(key => form[key] != "") ? "Login accepter" : "Champs obligatoires",
            _ => null
        };
        if (reply == null) context.Response.StatusCode = 404;
        using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write(reply);
    }
}
