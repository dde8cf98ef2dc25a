/*
 * Registers the mod with Everest, stores the constructed module in Instance and sets its log level
 * to Info; Load and Unload do nothing.
 */
using Microsoft.Xna.Framework;

namespace Celeste.Mod.LORRITIA.MandatoryTrainingCode;

public class MandatoryTrainingCodeModule : EverestModule
{
    public static MandatoryTrainingCodeModule Instance { get; private set; }

    public MandatoryTrainingCodeModule()
    {
        Instance = this;
        Logger.SetLogLevel(nameof(MandatoryTrainingCodeModule), LogLevel.Info);
    }

    public override void Load()
    {
    }

    public override void Unload()
    {
    }
}
