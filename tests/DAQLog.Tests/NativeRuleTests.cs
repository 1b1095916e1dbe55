/*
 * Exercises the native routines behind the settings, data-log and data-folder code by working on
 * raw memory. Strings, map nodes and shared counts are laid out in stackalloc or native heap
 * buffers and set up through Module1 calls, then checked by reading fields at fixed byte offsets.
 * The later tests move up to the managed adapters: they round-trip a settings file and build
 * destination paths from the data-folder options. Pointers are cast to int, so the tests assume a
 * 32-bit process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using galsaren;
using galsaren.lgr5300;
using Xunit;
using M = global::Module1;
using Encoder = galsaren.lgr5300.USB1616LGREncoder;

namespace DAQLog.Tests
{
    // Rules of the native half that the settings, data-log and data-folder jobs rest on.
    public unsafe class NativeRuleTests
    {
        /// <summary>
        /// Reads a native string. The character pointer comes from GetCString and the length from
        /// the uint at byte 20. In the 28-byte layout used here, the inline buffer starts at byte
        /// 4, the length is at 20 and the capacity at 24.
        /// </summary>
        static string Text(void* s) => new string(M.GetCString(s), 0, (int)*(uint*)((byte*)s + 20), Encoding.ASCII);

        static void Append(void* s, string text)
        {
            // ASCII gives one byte per character, so the count passed equals the text length; the
            // array is pinned for the call.
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            fixed (byte* b = bytes) M.AppendStringBytes((std.al*)s, b, (uint)bytes.Length);
        }



        // Names, paths and channel texts live in these strings: 15 characters stay in place, the 16th moves them to the heap.
        [Fact]
        public void StringKeepsFifteenCharactersInPlaceAndMovesTheSixteenthToTheHeap()
        {
            byte* s = stackalloc byte[28];
            byte* t = stackalloc byte[28];
            // xqf sets up an empty string in the 28-byte buffer; it must run before anything is
            // appended.
            M.xqf((std.al*)s);
            Append(s, "ABCDEFGHIJKLMNO");
            // Fifteen characters still fit the inline buffer at byte 4, and the capacity stays 15.
            Assert.True(M.GetCString(s) == (sbyte*)(s + 4));
            Assert.Equal(15u, *(uint*)(s + 24));
            Append(s, "P");
            // The sixteenth character forces a heap buffer. The capacity becomes 31, and a zero
            // byte still follows the 16 characters.
            Assert.False(M.GetCString(s) == (sbyte*)(s + 4));
            Assert.Equal(31u, *(uint*)(s + 24));
            Assert.Equal("ABCDEFGHIJKLMNOP", Text(s));
            Assert.Equal(0, M.GetCString(s)[16]);

            M.xqf((std.al*)t);
            // Assigning a heap-held string gives the target its own heap buffer, which is neither
            // the source's buffer nor its own inline one.
            M.AssignString((ErrorMessageBuffer*)t, (ErrorMessageBuffer*)s);
            Assert.Equal("ABCDEFGHIJKLMNOP", Text(t));
            Assert.True(M.GetCString(t) != M.GetCString(s) && M.GetCString(t) != (sbyte*)(t + 4));

            // xph empties the string and returns it to the inline state with capacity 15, so the
            // same buffer can be appended to again.
            M.xph((std.al*)s);
            Assert.Equal(15u, *(uint*)(s + 24));
            Assert.Equal("", Text(s));
            Append(s, "fifteen-chars!!");
            byte* u = stackalloc byte[28];
            M.xqf((std.al*)u);
            // A 15-character source is copied into the target's inline buffer, not to the heap.
            M.AssignString((ErrorMessageBuffer*)u, (ErrorMessageBuffer*)s);
            Assert.True(M.GetCString(u) == (sbyte*)(u + 4));
            Assert.Equal("fifteen-chars!!", Text(u));
            M.xph((std.al*)t);
        }

        /// <summary>
        /// Returns the black height of a subtree. A node with nonzero vdw is nil and counts 1; ven
        /// is the colour, 0 red and 1 black, so each black node adds 1. It asserts that a red node
        /// has black children and that both sides match; for example, a black node over two nil
        /// leaves returns 2.
        /// </summary>
        static int BlackHeight(std.bac._Node* node)
        {
            if (*M.vdw(node) != 0) return 1;
            std.bac._Node* left = *M.vdx(node), right = *M.vdz(node);
            if (*M.ven(node) == 0)
                Assert.True(*M.ven(left) == 1 && *M.ven(right) == 1, "a red node has a red child");
            int height = BlackHeight(left);
            Assert.Equal(height, BlackHeight(right));
            return height + *M.ven(node);
        }

        // Calibration entries are saved by walking the map in key order; inserts in any order must keep it sorted and balanced.
        [Fact]
        public void CalibrationMapWalksInKeyOrderAfterScrambledInserts()
        {
            // The map object is 32 zeroed bytes. Its first word and a separate 4-byte block are
            // set to point at each other before vdp sets up the map.
            std.ax* map = (std.ax*)M.@new(32u);
            M.memset(map, 0, 32u);
            int* aux = (int*)M.@new(4u);
            *aux = (int)map;
            *(int*)map = (int)aux;
            M.vdp(map);
            // Fourteen keys in scrambled order, with negatives and a second 10 at index 10, so 13
            // distinct keys are expected.
            short[] keys = { 50, 10, 90, 30, 70, 20, 80, 40, 60, 0, 10, 95, 5, -3 };
            byte* pair = stackalloc byte[24];
            for (int i = 0; i < keys.Length; i++)
            {
                // Each 24-byte pair holds the short key at byte 0 and the insertion index as an
                // int at byte 8, so every walked entry can be traced back into keys.
                M.memset(pair, 0, 24u);
                *(short*)pair = keys[i];
                *(int*)(pair + 8) = i;
                M.InsertCalibrationPair(map, (std.baq*)pair);
            }
            var walked = new List<short>();
            byte* it = stackalloc byte[8];
            byte* end = stackalloc byte[8];
            // vea and veb give begin and end. vey is true while the two iterators differ, wkp
            // reads the current pair and vfj advances.
            M.vea(map, (std.ax.iterator*)it);
            M.veb(map, (std.ax.iterator*)end);
            while (M.vey((std.ax.const_iterator*)it, (std.ax.const_iterator*)end))
            {
                byte* value = (byte*)M.wkp((std.ax.const_iterator*)it);
                walked.Add(*(short*)value);
                Assert.Equal(*(short*)value, keys[*(int*)(value + 8)]);
                // The second insert of 10 did not replace the first: the stored index is still 1.
                if (*(short*)value == 10) Assert.Equal(1, *(int*)(value + 8));
                M.vfj((std.ax.const_iterator*)it);
            }
            Assert.Equal(new short[] { -3, 0, 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 95 }, walked);
            Assert.Equal(13u, M.vec(map));
            // The root must be black; BlackHeight then checks the red-black rules through the
            // whole tree.
            Assert.Equal(1, *M.ven(*M.vei(map)));
            BlackHeight(*M.vei(map));

            // veq empties the map: the size drops to 0 and a fresh begin equals the earlier end.
            M.veq(map);
            Assert.Equal(0u, M.vec(map));
            M.vea(map, (std.ax.iterator*)it);
            Assert.False(M.vey((std.ax.const_iterator*)it, (std.ax.const_iterator*)end));
        }

        // Adapters and lists take their own handle on shared settings; the block lives until the last handle is released.
        [Fact]
        public void SharedCountFreesItsBlockOnlyWithTheLastRelease()
        {
            // Each 8-byte handle holds the object pointer, then at byte 4 a pointer to the count
            // block. That block keeps the use count at byte 4 and the weak count at byte 8.
            byte* first = stackalloc byte[8];
            byte* copy = stackalloc byte[8];
            // The heap hands a freed block out again first; round 0 lets the runtime settle the release path.
            for (int round = 0; round < 2; round++)
            {
                M.InitSharedHandle(first, M.@new(4u));
                int counted = *(int*)(first + 4);
                // The copy points at the same block and raises its use count to 2.
                M.SharedCountCopy((boost.detail.shared_count*)(copy + 4), (boost.detail.shared_count*)(first + 4));
                Assert.Equal(counted, *(int*)(copy + 4));
                Assert.Equal(2, *(int*)(counted + 4));
                // Releasing the copy drops the use count to 1 while the weak count stays 1, so the
                // block must survive.
                M.SharedCountDestructor((boost.detail.shared_count*)(copy + 4));
                Assert.Equal(1, *(int*)(counted + 4));
                Assert.Equal(1, *(int*)(counted + 8));
                // The last release should free the block. On round 1 a fresh 16-byte request is
                // expected at the block's old address, which shows the free happened.
                M.SharedCountDestructor((boost.detail.shared_count*)(first + 4));
                void* next = M.@new(16u);
                Assert.True(round == 0 || next == (void*)counted, "the last release did not free the count block");
                M.delete(next);
            }
        }

        // The data-log reader checks each file against the standard CRC-32.
        [Fact]
        public void CrcOfTheCheckStringIsTheStandardCrc32()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            boost.CrcComputer crc;
            fixed (byte* p = data)
            {
                // The CRC is seeded with all ones; 0xCBF43926 is the standard CRC-32 check value
                // for the ASCII digits 1 to 9.
                M.InitCrc(&crc, 0xFFFFFFFFu);
                M.UpdateCrc(&crc, p, 9u);
                Assert.Equal(0xCBF43926u, M.GetCrcResult(&crc));
                // Feeding the same bytes as 4 and then 5 must give the same result, so UpdateCrc
                // carries its state across calls.
                M.InitCrc(&crc, 0xFFFFFFFFu);
                M.UpdateCrc(&crc, p, 4u);
                M.UpdateCrc(&crc, p + 4, 5u);
                Assert.Equal(0xCBF43926u, M.GetCrcResult(&crc));
            }
        }

        // The settings image written to a logger: the device code entry, then one bit per option, in the encoder parsers' order.
        [Fact]
        public void SettingsImageCarriesDeviceCodeAndEachOptionOnItsOwnBit()
        {
            // Each setter is paired with the bit it must own in word 4 of the image: 467 gives 1,
            // 466 gives 2, 464 gives 4, 468 gives 8 and 465 gives 16.
            var options = new (Action<IntPtr, bool> set, int bit)[]
            {
                ((c, v) => M.SetOption467((USB1616LGRConfig*)c, v), 1),
                ((c, v) => M.SetOption466((USB1616LGRConfig*)c, v), 2),
                ((c, v) => M.SetOption464((USB1616LGRConfig*)c, v), 4),
                ((c, v) => M.SetOption468((USB1616LGRConfig*)c, v), 8),
                ((c, v) => M.SetOption465((USB1616LGRConfig*)c, v), 16),
            };
            ushort* image = stackalloc ushort[8];
            USB1616LGRConfig* source = TestHome.NewConfig();
            M.SetDeviceType((LocationItem*)source, eDeviceType.LGR_5329);
            foreach (var option in options)
            {
                // Every option is written on each round with only the current one true, so a bit
                // left over from the previous round cannot pass.
                foreach (var other in options) other.set((IntPtr)source, other.bit == option.bit);
                // BuildSettingsImage reports 14. Words 0 and 1 stay the same for every option,
                // while word 4 must equal exactly the current option's bit.
                Assert.Equal(14u, M.BuildSettingsImage(source, image));
                Assert.Equal(new[] { 40962, 252, option.bit }, new int[] { image[0], image[1], image[4] });
            }
        }

        // An entry's count byte tells the parsers how far to skip; a built entry must be skipped whole.
        [Fact]
        public void BuiltEncoderEntryIsSkippedWholeAndCarriesItsCode()
        {
            byte* encoder = stackalloc byte[128];
            M.memset(encoder, 0, 128u);
            *(USB1616LGRConfig**)(encoder + 32) = TestHome.NewConfig();
            byte* text = stackalloc byte[28];
            M.xqf((std.al*)text);
            Append(text, "A");
            // Builds an entry for code 0xA000 and the text "A" into a new heap buffer, which is
            // freed at the end with delete.
            var header = (ushort*)M.BuildEncoderEntry((Encoder*)encoder, 0xA000, (ErrorMessageBuffer*)text);
            // Parsing from the buffer start returns it unchanged, but parsing from word 1 ends at
            // word 4. The entry after the first word therefore spans three words and is skipped as
            // one.
            Assert.True(M.ParseEncoderEntry((Encoder*)encoder, header) == header);
            Assert.True(M.ParseEncoderEntry((Encoder*)encoder, header + 1) == header + 4);
            // After that parse, the encoder's code is the first character of the text.
            Assert.Equal('A', (char)M.GetEncoderCode((Encoder*)encoder));
            // The flags parser, started at the buffer itself, also ends at word 4.
            Assert.True(M.ParseEncoderFlags((Encoder*)encoder, header) == header + 4);
            M.delete(header);
        }

        // A settings file saved from the editor must load back with the same values; a file that isn't an archive must fail without touching the settings.
        [Fact]
        public void SettingsFileRoundTripsEditedValuesAndRejectsANonArchive()
        {
            // A unique temp name keeps runs apart; the finally block deletes the file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".set");
            USB1616LGRConfig* saved = TestHome.NewConfig();
            // The edits go through the editor's adapters and touch AI, CI, rate, event and option
            // fields, so each part of the file is exercised.
            AIAdapter[] ai = AIAdapter.AIChannels(saved);
            ai[2].Range = eVRange.Bip1Volts;
            ai[2].Name = "Pressure in";
            CIAdapter[] ci = CIAdapter.CIChannels(saved);
            ci[0].Mode = eCIMode.Period;
            var daq = new DAQAdapter(saved);
            daq.PreTrigRate = daq.MinRate * 2;
            var evt = new EventAdapter(saved);
            evt.OnDigitalChange = true;
            M.SetOption465(saved, true);
            try
            {
                LocationAdapter.WriteSettingsArchive(saved, file);
                USB1616LGRConfig* loaded = TestHome.NewConfig();
                LocationAdapter.ReadSettingsArchive(loaded, file);
                AIAdapter[] ai2 = AIAdapter.AIChannels(loaded);
                Assert.Equal(eVRange.Bip1Volts, ai2[2].Range);
                Assert.Equal("Pressure in", ai2[2].Name);
                // An unedited channel must load back with its default as well.
                Assert.Equal(ai[0].Range, ai2[0].Range);
                Assert.Equal(eCIMode.Period, CIAdapter.CIChannels(loaded)[0].Mode);
                // The rate is a double, so it is compared to 6 decimal places.
                Assert.Equal(daq.PreTrigRate, new DAQAdapter(loaded).PreTrigRate, 6);
                Assert.True(new EventAdapter(loaded).OnDigitalChange);
                Assert.True(M.IsOption465Set(loaded));

                // Two kinds of non-archive are tried: XML-like text and plain text. Each must
                // throw, and the values loaded earlier must still be there afterwards.
                File.WriteAllText(file, "<settings>not an archive</settings>");
                Assert.ThrowsAny<Exception>(() => LocationAdapter.ReadSettingsArchive(loaded, file));
                File.WriteAllText(file, "plain text");
                Assert.ThrowsAny<Exception>(() => LocationAdapter.ReadSettingsArchive(loaded, file));
                Assert.Equal(eVRange.Bip1Volts, AIAdapter.AIChannels(loaded)[2].Range);
                Assert.Equal("Pressure in", AIAdapter.AIChannels(loaded)[2].Name);
                Assert.True(M.IsOption465Set(loaded));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Converted files land in the folder the data-folder options name (the DataStoreView tooltips).
        [Fact]
        public void DestinationPathFollowsTheDataFolderOptions()
        {
            // DAQLOG_HOME points at a fresh temp folder; the finally block clears it and deletes
            // the folder.
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("DAQLOG_HOME", home);
            try
            {
                LocationAdapter data = LocationAdapter.Create("Data", home, (int)eLocationType.DataStore);
                string src = Path.Combine("E:", "20100507", "log12345.dat");
                // By default the path is relative and keeps the source's date folder and file
                // name.
                Assert.Equal(@".\20100507\log12345.dat", data.GetDestPath(src, "LGR-5329", "123456789012"));
                data.HyphenateDateDirectory = true;
                Assert.Equal(@".\2010-05-07\log12345.dat", data.GetDestPath(src, "LGR-5329", "123456789012"));
                // Splitting the date into year, month and day folders turns hyphenation off, so
                // the two options never hold together.
                data.SplitDateDirectory = true;
                Assert.False(data.HyphenateDateDirectory);
                Assert.Equal(@".\2010\05\07\log12345.dat", data.GetDestPath(src, "LGR-5329", "123456789012"));
                data.SplitDateDirectory = false;
                data.IncludeDeviceName = true;
                Assert.Equal(@".\LGR-5329\20100507\log12345.dat", data.GetDestPath(src, "LGR-5329", "123456789012"));
                data.IncludeDeviceName = false;
                data.IncludeSerialNo = true;
                // With the serial number on, its folder comes before the date, and a source named
                // log12345.evt is saved as evt12345.evt.
                Assert.Equal(@".\123456789012\20100507\evt12345.evt", data.GetDestPath(Path.ChangeExtension(src, "evt"), "LGR-5329", "123456789012"));
                data.IncludeDeviceName = true;
                data.HyphenateDateDirectory = true;
                // With both names on, the device folder comes first, then the serial folder, then
                // the hyphenated date.
                Assert.Equal(@".\LGR-5329\123456789012\2010-05-07\log12345.dat", data.GetDestPath(src, "LGR-5329", "123456789012"));
            }
            finally
            {
                // A snapshot of the locations is walked so that Remove does not disturb the
                // enumeration; only the location made here is removed before Destroy.
                foreach (LocationAdapter la in LocationAdapter.Locations().ToArray())
                    if (la.Path == home) LocationAdapter.Remove(la);
                LocationAdapter.Destroy();
                Environment.SetEnvironmentVariable("DAQLOG_HOME", null);
                Directory.Delete(home, true);
            }
        }
    }
}
