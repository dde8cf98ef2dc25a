/*
 * Finds the LuaCutscenes LuaTalker type by reflection at class load and caches its private talker
 * and argumentsString fields. When this entity wakes, it scans the scene for LuaTalker instances
 * and disables a talker's TalkComponent if a session flag applies. The flag can be LORRITIA_FOUND,
 * which counts only when the remover is not special, or the flag named by that talker's argument
 * string.
 */
using System;
using System.Reflection;
using Celeste.Mod.Entities;
using Celeste.Mod.Helpers;
using Microsoft.Xna.Framework;
using Monocle;

#pragma warning disable CS0618 // Type or member is obsolete

namespace Celeste.Mod.LORRITIA.MandatoryTrainingCode;

/// <summary>
/// Disables the talk prompt of each flagged LuaTalker in the level, once, when this entity wakes.
/// </summary>
[CustomEntity("LORRITIA/MandatoryTraining/LuaTalkerRemover")]
public class LuaTalkerRemover(Vector2 position, bool special) : Entity(position)
{
    private readonly bool Special = special;

    /// <summary>
    /// If the type is not found, this is null and the null-conditional lookups leave both fields
    /// null, so Awake returns without doing anything.
    /// </summary>
    private static readonly Type LuaTalkerType = FakeAssembly.GetFakeEntryAssembly().GetType("Celeste.Mod.LuaCutscenes.LuaTalker");
    private static readonly FieldInfo LuaTalkerTalker = LuaTalkerType?.GetField("talker", BindingFlags.Instance | BindingFlags.NonPublic);
    private static readonly FieldInfo LuaTalkerArguments = LuaTalkerType?.GetField("argumentsString", BindingFlags.Instance | BindingFlags.NonPublic);

    public LuaTalkerRemover(EntityData data, Vector2 offset, EntityID id) : this(data.Position + offset, data.Bool("special", false)) {}

    public override void Awake(Scene scene)
    {
        base.Awake(scene);

        if (LuaTalkerType is null || LuaTalkerTalker is null || LuaTalkerArguments is null)
        {
            return;
        }

        var sess = SceneAs<Level>().Session;
        foreach (Entity en in Scene.Entities)
        {
            if (LuaTalkerType.IsInstanceOfType(en))
            {
                string arguments = LuaTalkerArguments.GetValue(en) as string;
                // The && binds tighter than ||, so this reads as (not special and LORRITIA_FOUND
                // set) or (arguments non-null and the flag they name set).
                if (!Special && sess.GetFlag("LORRITIA_FOUND") || arguments is not null && sess.GetFlag(arguments))
                {
                    if (LuaTalkerTalker.GetValue(en) is TalkComponent talk)
                    {
                        talk.Enabled = false;
                    }
                }

            }
        }
    }
}
