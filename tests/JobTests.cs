/*
 * Builds levels and modules directly, then asserts which talkers stay enabled after
 * LuaTalkerRemover.Awake and what constructing the module records statically.
 */
using Celeste;
using Celeste.Mod;
using Celeste.Mod.LORRITIA.MandatoryTrainingCode;
using Celeste.Mod.LuaCutscenes;
using Xunit;

namespace MandatoryTrainingCode.Tests;

public class JobTests
{
    /// <summary>
    /// The talker whose arguments match the "own" flag is disabled either way; the "other" one
    /// stays enabled only when special is true.
    /// </summary>
    [Theory]
    [InlineData(false, false)]
    [InlineData(true, true)]
    public void RemoverDisablesTalkersBySessionFlags(bool special, bool unflaggedCanTalk)
    {
        var level = new Level();
        level.Session.Flags.UnionWith(["LORRITIA_FOUND", "own"]);
        TalkComponent flagged = new(), unflagged = new();
        level.Add(new LuaTalker("own", flagged));
        level.Add(new LuaTalker("other", unflagged));
        // A talker with null arguments and a null component must not make Awake throw.
        level.Add(new LuaTalker(null, null));
        var remover = new LuaTalkerRemover(new EntityData { Values = { ["special"] = special } }, default, default);
        level.Add(remover);

        remover.Awake(level);

        Assert.False(flagged.Enabled);
        Assert.Equal(unflaggedCanTalk, unflagged.Enabled);
    }

    [Fact]
    public void ModuleKeepsItselfAndLogsAtInfo()
    {
        var module = new MandatoryTrainingCodeModule();

        Assert.Same(module, MandatoryTrainingCodeModule.Instance);
        Assert.Equal(LogLevel.Info, Logger.Levels[nameof(MandatoryTrainingCodeModule)]);
    }
}
