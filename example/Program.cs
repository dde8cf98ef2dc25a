// The start: plays Everest's part, loading the module and waking a LuaTalkerRemover in a level.
#:project ../src
using Celeste;
using Celeste.Mod.LORRITIA.MandatoryTrainingCode;
using Celeste.Mod.LuaCutscenes;

new MandatoryTrainingCodeModule().Load();
var level = new Level();
level.Session.Flags.UnionWith(args);
var talkers = new Dictionary<string, TalkComponent> { ["talkA"] = new(), ["talkB"] = new() };
foreach (var (name, talk) in talkers)
{
    level.Add(new LuaTalker(name, talk));
}
var remover = new LuaTalkerRemover(new EntityData { Values = { ["special"] = args.Contains("special") } }, default, default);
level.Add(remover);
remover.Awake(level);
foreach (var (name, talk) in talkers)
{
    Console.WriteLine($"{name}: {(talk.Enabled ? "can talk" : "disabled")}");
}
