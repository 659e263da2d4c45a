using System.Web.UI;

// The scripts Scheduler.Render and Templates/Main.aspx ask for by these names; the project file embeds
// Added/Resources/*.js under the same names.
[assembly: WebResource("DrameTec.Scheduler.scripts.common.js", "text/javascript")]
[assembly: WebResource("DrameTec.Scheduler.scripts.scheduler.js", "text/javascript")]
[assembly: WebResource("DrameTec.Scheduler.scripts.main.js", "text/javascript")]
