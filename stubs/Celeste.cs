// Stand-in for Celeste, Everest and the Lua Cutscenes mod: only the members this mod uses.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Monocle;

namespace Monocle
{
    public class Entity(Vector2 position)
    {
        public Vector2 Position = position;
        public Scene Scene;

        public virtual void Awake(Scene scene) {}

        /// <summary>
        /// Casts, so it throws when Scene is another type; Monocle uses as and returns null
        /// instead.
        /// </summary>
        public T SceneAs<T>() where T : Scene => (T)Scene;
    }

    public class Scene
    {
        public List<Entity> Entities = new();

        /// <summary>
        /// Lists the entity and sets its Scene at once; Monocle's Scene.Add queues it until the
        /// entity lists next update.
        /// </summary>
        public void Add(Entity entity)
        {
            Entities.Add(entity);
            entity.Scene = this;
        }
    }
}

namespace Celeste
{
    public class Level : Scene
    {
        public Session Session = new();
    }

    public class Session
    {
        public HashSet<string> Flags = new();

        public bool GetFlag(string flag) => Flags.Contains(flag);
    }

    public class TalkComponent
    {
        public bool Enabled = true;
    }

    public class EntityData
    {
        public Vector2 Position;
        public Dictionary<string, object> Values = new();

        public bool Bool(string key, bool defaultValue) => Values.TryGetValue(key, out var value) ? Convert.ToBoolean(value) : defaultValue;
    }

    public struct EntityID {}
}

namespace Celeste.Mod
{
    public abstract class EverestModule
    {
        public abstract void Load();
        public abstract void Unload();
    }

    public enum LogLevel { Info }

    public static class Logger
    {
        public static Dictionary<string, LogLevel> Levels = new();

        public static void SetLogLevel(string tag, LogLevel level) => Levels[tag] = level;
    }
}

namespace Celeste.Mod.Entities
{
    public class CustomEntityAttribute(params string[] ids) : Attribute
    {
        public string[] IDs = ids;
    }
}

namespace Celeste.Mod.Helpers
{
    public static class FakeAssembly
    {
        public static Assembly GetFakeEntryAssembly() => typeof(FakeAssembly).Assembly;
    }
}

namespace Celeste.Mod.LuaCutscenes
{
    public class LuaTalker(string argumentsString, TalkComponent talker) : Entity(Vector2.Zero)
    {
        private readonly string argumentsString = argumentsString;
        private readonly TalkComponent talker = talker;
    }
}
