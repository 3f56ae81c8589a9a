// Stand-in for the macro server that NetMacroConnetorClass calls, not the real server (which
// commands other machines): it only queues, lists and clears each user's commands, in memory.
using System.Collections.Concurrent;

var commands = new ConcurrentDictionary<string, ConcurrentQueue<string>>();
var app = WebApplication.Create(args);
app.MapGet("/macros/add.php", (HttpRequest request) => {
   commands.GetOrAdd(request.Query["OWNER"].ToString(), _ => new()).Enqueue(request.Query["ID"] + " " + request.Query["COMMAND"]);
   return "OK";
});
app.MapGet("/macros", (HttpRequest request) => string.Join("\n", commands.GetValueOrDefault(request.Query["ID"].ToString()) ?? new()));
app.MapGet("/macros/clear.php", (HttpRequest request) => {
   commands.TryRemove(request.Query["ID"].ToString(), out _);
   return "OK";
});
app.Run();
