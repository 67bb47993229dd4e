/*
 * Runs UPAN_WIN.exe's command-line modes as a separate mono process and checks the files they
 * leave in ./Output, then checks in process the CRC-32 routine, the marshalled sizes of the wire
 * structures and the version block that BinareData builds from a module file. The -cpbc and -cboot
 * runs work in the test output folder, while ProgramFolder gives the in-process checks a fresh bin
 * folder that it removes when disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace UPAN_WIN.Tests
{
    // J1, J2 and the rules the download rests on
    public class CommandLineTests
    {
        private readonly string exeFolder = AppDomain.CurrentDomain.BaseDirectory; // UPAN_WIN.exe is built beside the tests

        [Fact]
        public void CpbcWritesThePicturesAsTheCollectorJoinsThem()
        {
            string output = Path.Combine(exeFolder, "Output", "UPAN_412_v0.0.0_module2.bin");
            // Deleting first means the comparison can only pass on a file this run wrote, not one
            // left from an earlier run.
            File.Delete(output);

            Assert.Equal(0, Helpers.Run(exeFolder, "mono", "UPAN_WIN.exe -cpbc"));

            ImageArrayCollector pictures = new ImageArrayCollector();
            pictures.CreateTotalImageList();
            // Each 16-bit word of the collector's list is expected as two bytes, low byte first: a
            // word 0x1234 must appear in the file as 0x34 then 0x12.
            Assert.Equal(pictures.image_list.SelectMany(word => new[] { (byte)word, (byte)(word >> 8) }), File.ReadAllBytes(output));
        }

        [Fact]
        public void CbootPutsTheBootloaderThenErasedBytesThenModule1()
        {
            string bin = Directory.CreateDirectory(Path.Combine(exeFolder, "bin")).FullName;
            // The two inputs use different byte patterns, so a loader and module swapped or
            // shifted in the output would not compare equal.
            byte[] loader = Enumerable.Range(0, 300).Select(index => (byte)index).ToArray();
            byte[] module1 = Enumerable.Range(0, 500).Select(index => (byte)(index * 3)).ToArray();
            File.WriteAllBytes(Path.Combine(bin, "raw_upan_412_bootloader_code.bin"), loader);
            File.WriteAllBytes(Path.Combine(bin, "UPAN_412_v2.1.0_module1.bin"), module1);

            Assert.Equal(0, Helpers.Run(exeFolder, "mono", "UPAN_WIN.exe -cboot 4096 2.1.0"));

            // With a 4096-byte slot and a 300-byte loader the file must be the loader, then 3796
            // bytes of 0xFF, then the 500 module bytes: 4596 bytes in all.
            byte[] expected = loader.Concat(Enumerable.Repeat((byte)0xFF, 4096 - loader.Length)).Concat(module1).ToArray();
            Assert.Equal(expected, File.ReadAllBytes(Path.Combine(exeFolder, "Output", "UPAN_412_BOOTMODULE_v2.1.0.bin")));

            using (new ProgramFolder()) // nothing to read: reported, not thrown
                Assert.False(new Bootloader(4096).CreateBootloadModule("2.1.0"));
        }

        [Fact]
        public void ChecksumAndWireSizesAreTheDevicesOwn()
        {
            // 0xCBF43926 is the standard CRC-32 check value for the ASCII text 123456789, which
            // pins the polynomial, reflection and final XOR.
            Assert.Equal(0xCBF43926u, CRC32.CalculateChecksum(Encoding.ASCII.GetBytes("123456789")));
            Assert.Equal(180, Marshal.SizeOf(typeof(MainSettingsDST)));
            Assert.Equal(16, Marshal.SizeOf(typeof(VersionAndHash)));
            Assert.Equal(12, Marshal.SizeOf(typeof(ImageWriteData)));
            Assert.Equal(3, Marshal.SizeOf(typeof(CmdData)));
            Assert.Equal(20, Marshal.SizeOf(typeof(ZeroCleaner)));
            Assert.Equal(32, Marshal.SizeOf(typeof(CurrentStates)));
        }

        [Fact]
        public void VersionBlockTakesTheFileNameVersionSizeAndChecksum()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                byte[] module1 = folder.Write("UPAN_412_v7.8.9_module1.bin", 3000);
                BinareData data = new BinareData();

                Assert.True(data.PrepareBinareData("UPAN_412_v7.8.9_module1.bin"));

                byte[] block = data.VersAndHashArray;
                Assert.Equal(new byte[] { 7, 8, 9 }, block.Take(3));
                // Past the three version bytes the block is read as little-endian 32-bit words:
                // offset 4 holds the file size, 8 its CRC-32 and 12 a fixed value.
                Assert.Equal(3000u, BitConverter.ToUInt32(block, 4));
                Assert.Equal(CRC32.CalculateChecksum(module1), BitConverter.ToUInt32(block, 8));
                Assert.Equal(1234567890u, BitConverter.ToUInt32(block, 12));
                Assert.Equal(180, data.MainSetDefArray.Length);
                // No file for that version exists in bin, so preparation must report false rather
                // than throw.
                Assert.False(new BinareData().PrepareBinareData("UPAN_412_v9.9.9_module1.bin"));
            }
        }
    }
}
