// Stand-in for the Windows Media Player library (WMPLib, COM on Windows only). The media library is a
// text file, one song a line, tab-separated: name, artist, album, genre, mood ("WM/Mood"). Its path is
// the environment variable NINJA_MEDIA_LIBRARY, else library.tsv beside this assembly. The player
// prints to standard output what it plays, marked "[player]". Only what Ninja calls is here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WMPLib
{
    public interface IWMPMedia
    {
        string name { get; }
        string getItemInfo(string bstrItemName);
        void setItemInfo(string bstrItemName, string bstrVal);
    }

    public interface IWMPPlaylist
    {
        int count { get; }
        IWMPMedia this[int lIndex] { get; }
        void clear();
        void appendItem(IWMPMedia pIWMPMedia);
    }

    public interface IWMPStringCollection
    {
        int count { get; }
        string Item(int lIndex);
    }

    public class WindowsMediaPlayer
    {
        internal readonly Random random = new Random();
        internal IWMPPlaylist playlist = new Playlist(new IWMPMedia[0]);
        internal int position;
        internal bool playing;
        internal bool started;

        public WindowsMediaPlayer()
        {
            settings = new PlayerSettings();
            controls = new PlayerControls(this);
            mediaCollection = new MediaCollection();
        }

        public PlayerSettings settings { get; private set; }
        public PlayerControls controls { get; private set; }
        public MediaCollection mediaCollection { get; private set; }

        /// <summary>A new playlist stops the player and starts again from its first song.</summary>
        public IWMPPlaylist currentPlaylist
        {
            get { return playlist; }
            // Assigning a playlist never starts play in this stub, unlike the real player, which
            // starts the new playlist at once while settings.autoStart is true, as it is by
            // default.
            set
            {
                if (value != playlist)
                {
                    playlist = value;
                    position = 0;
                    playing = false;
                    started = false;
                }
            }
        }

        /// <summary>Null while the current playlist is empty.</summary>
        public IWMPMedia currentMedia
        {
            get { return position < playlist.count ? playlist[position] : null; }
        }

        internal void Report(string what)
        {
            IWMPMedia media = currentMedia;
            Console.Out.WriteLine("[player] " + what + " " + media.name + " by " + media.getItemInfo("Artist") + " (volume " + settings.volume + ")");
        }
    }

    public class PlayerSettings
    {
        internal bool shuffle;

        public int volume { get; set; }

        /// <summary>
        /// Only "shuffle" is kept. Any other mode, such as "loop" or "autoRewind", is ignored here,
        /// unlike the real setMode, which applies it to playback.
        /// </summary>
        public void setMode(string bstrMode, bool varfMode)
        {
            if (bstrMode == "shuffle")
            {
                shuffle = varfMode;
            }
        }
    }

    public class PlayerControls
    {
        readonly WindowsMediaPlayer player;

        internal PlayerControls(WindowsMediaPlayer player)
        {
            this.player = player;
        }

        /// <summary>Plays the current song, or a random one of a new playlist once shuffle is set.</summary>
        public void play()
        {
            if (player.playing || player.currentMedia == null)
            {
                return;
            }
            if (!player.started && player.settings.shuffle)
            {
                player.position = player.random.Next(player.playlist.count);
            }
            player.started = true;
            player.playing = true;
            player.Report("Playing");
        }

        public void pause()
        {
            if (player.playing)
            {
                player.playing = false;
                player.Report("Paused");
            }
        }

        public void next()
        {
            if (player.currentMedia == null)
            {
                return;
            }
            if (player.settings.shuffle && player.playlist.count > 1)
            {
                // A shuffle moves to another song: one of the others, chosen at random.
                int other = player.random.Next(player.playlist.count - 1);
                player.position = other < player.position ? other : other + 1;
            }
            else
            {
                player.position = (player.position + 1) % player.playlist.count;
            }
            player.started = true;
            player.Report("Next song:");
        }
    }

    /// <summary>Every query reads the library file again and returns a new playlist.</summary>
    public class MediaCollection
    {
        public IWMPPlaylist getAll()
        {
            return new Playlist(Song.ReadLibrary());
        }

        public IWMPPlaylist getByAttribute(string bstrAttribute, string bstrValue)
        {
            return new Playlist(Song.ReadLibrary().Where(song => string.Equals(song.getItemInfo(bstrAttribute), bstrValue, StringComparison.OrdinalIgnoreCase)));
        }

        public IWMPPlaylist getByGenre(string bstrGenre)
        {
            return getByAttribute("Genre", bstrGenre);
        }

        public IWMPPlaylist getByAlbum(string bstrAlbum)
        {
            return getByAttribute("Album", bstrAlbum);
        }

        /// <summary>The distinct values of the attribute over the songs of that media type.</summary>
        public IWMPStringCollection getAttributeStringCollection(string bstrAttribute, string bstrMediaType)
        {
            IWMPPlaylist songs = getByAttribute("MediaType", bstrMediaType);
            List<string> values = new List<string>();
            for (int i = 0; i < songs.count; i++)
            {
                values.Add(songs[i].getItemInfo(bstrAttribute));
            }
            return new StringCollection(values.Distinct().ToList());
        }
    }

    class Playlist : IWMPPlaylist
    {
        readonly List<IWMPMedia> items;

        internal Playlist(IEnumerable<IWMPMedia> items)
        {
            this.items = items.ToList();
        }

        public int count
        {
            get { return items.Count; }
        }

        public IWMPMedia this[int lIndex]
        {
            get { return items[lIndex]; }
        }

        public void clear()
        {
            items.Clear();
        }

        public void appendItem(IWMPMedia pIWMPMedia)
        {
            items.Add(pIWMPMedia);
        }
    }

    class StringCollection : IWMPStringCollection
    {
        readonly List<string> values;

        internal StringCollection(List<string> values)
        {
            this.values = values;
        }

        public int count
        {
            get { return values.Count; }
        }

        public string Item(int lIndex)
        {
            return values[lIndex];
        }
    }

    class Song : IWMPMedia
    {
        static readonly string[] columns = { "Name", "Artist", "Album", "Genre", "WM/Mood" };

        readonly string library;
        readonly string[] fields;
        string line;

        Song(string library, string line)
        {
            this.library = library;
            this.line = line;
            fields = line.Split('\t').Concat(Enumerable.Repeat("", columns.Length)).Take(columns.Length).ToArray();
        }

        internal static IEnumerable<IWMPMedia> ReadLibrary()
        {
            string library = Environment.GetEnvironmentVariable("NINJA_MEDIA_LIBRARY");
            if (string.IsNullOrEmpty(library))
            {
                library = Path.Combine(Path.GetDirectoryName(typeof(Song).Assembly.Location), "library.tsv");
            }
            return File.ReadAllLines(library).Where(line => line.Trim() != "").Select(line => new Song(library, line)).ToList();
        }

        public string name
        {
            get { return fields[0]; }
        }

        static int Column(string attribute)
        {
            return Array.FindIndex(columns, known => known.Equals(attribute, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Every song is audio; an attribute the library has no column for is empty.</summary>
        public string getItemInfo(string bstrItemName)
        {
            if (bstrItemName == "MediaType")
            {
                return "audio";
            }
            int column = Column(bstrItemName);
            return column < 0 ? "" : fields[column];
        }

        /// <summary>Writes the value back to this song's line of the library file.</summary>
        public void setItemInfo(string bstrItemName, string bstrVal)
        {
            fields[Column(bstrItemName)] = bstrVal;
            List<string> lines = File.ReadAllLines(library).ToList();
            int index = lines.IndexOf(line);
            line = string.Join("\t", fields);
            lines[index] = line;
            File.WriteAllLines(library, lines);
        }
    }
}
