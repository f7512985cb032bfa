using System;
using LorveNex;
using Xunit;

namespace Tests
{
    public class GcodeTests
    {
        // ---- parser: GmcBlock groups, GmcSystem.GetPath rules ----

        // Runs a program through the planner from (0, 0) on X/Y; returns the system and its path.
        static GmcSystem Plan(string program, out GmcPathList path, uint axes = 4)
        {
            var gmc = new GmcSystem(axes);
            path = new GmcPathList();
            gmc.GetPath(program.Replace("\r", "").Split('\n'), path, 0, 1);
            return gmc;
        }

        [Theory]
        [InlineData("G01 G90 X1", 0)]
        [InlineData("G01 G02 X1", -1)]   // two motion codes (group 1)
        [InlineData("G90 G91", -1)]      // two distance modes (group 3)
        [InlineData("M98 N1 M99", -1)]   // two flow codes (M group 1)
        [InlineData("G1.5 X1", -1)]      // unknown G code
        public void ParseRejectsTwoCodesOfOneGroup(string line, int expected)
        {
            var block = new GmcBlock(4);
            block.clear();
            Assert.Equal(expected, block.parse(line.Replace(" ", "")));
        }

        [Fact]
        public void ParseFilesCodesIntoTheirGroupSlots()
        {
            var block = new GmcBlock(4);
            block.clear();
            block.parse("G02G91G55X1.5Y-2I3R4L5");
            Assert.Equal(20, block.GCodeGroup[1]);
            Assert.Equal(910, block.GCodeGroup[3]);
            Assert.Equal(550, block.GCodeGroup[12]);
            Assert.Equal(new[] { 1.5, -2 }, new[] { block.AxisWord[0], block.AxisWord[1] });
            Assert.True(block.ArcAxisFlog[0] && block.RWordFlog && block.LWord == 5);
        }

        [Theory]
        [InlineData("G90\nG1 X10\nG1 X20", 20)]
        [InlineData("G91\nG1 X10\nG1 X20", 30)]
        [InlineData("G91\nG1 X10\nG90\nG1 X5", 5)]
        public void AbsoluteAndIncrementalModes(string program, double endX)
        {
            GmcPathList path;
            Assert.Equal(endX, Plan(program, out path).CurrentLocation[0], 6);
        }

        [Fact]
        public void WorkOffsetsSetByG10AreSelectedByG55()
        {
            GmcPathList path;
            GmcSystem gmc = Plan("G10 P550 X100 Y50\nG55\nG1 X10 Y5", out path);
            Assert.Equal(110, path.XMax, 3);
            Assert.Equal(55, path.YMax, 3);
            Assert.Equal(10, gmc.CurrentLocation[0], 6);   // kept relative to the offset
        }

        [Fact]
        public void M98CallsTheLabelAndM99ReturnsAfterTheCall()
        {
            GmcPathList path;
            GmcSystem gmc = Plan("G90\nM98 N100\nG1 X5\nM30\nN100 G1 Y7\nM99", out path);
            Assert.Equal(5, gmc.CurrentLocation[0], 6);
            Assert.Equal(7, gmc.CurrentLocation[1], 6);
        }

        [Theory]
        [InlineData("G91\nN1 G1 X1\nM97 N1 L3\nM30", 4)]   // M97 repeats L times
        [InlineData("G91\nN1 G1 X1\nM97 N1\nM30", 2)]      // no L: once
        [InlineData("G91\nN1 G1 X1\nM96 N1\nM30", 2)]      // M96 jumps back once
        public void LoopsAndJumps(string program, double endX)
        {
            GmcPathList path;
            Assert.Equal(endX, Plan(program, out path).CurrentLocation[0], 6);
        }

        [Theory]
        [InlineData("G2 X8 Y0 R5", 2, 0)]        // clockwise, centre (4, -3): bulges up
        [InlineData("G3 X8 Y0 R5", 0, -2)]       // counter-clockwise, centre (4, 3): bulges down
        [InlineData("G2 X8 Y0 R-5", 8, 0)]       // negative R: the larger arc round (4, 3)
        [InlineData("G2 X8 Y0 I4 J-3", 2, 0)]    // centre given by I/J (absolute in G90)
        public void ArcsBulgeToTheirSide(string line, double yMax, double yMin)
        {
            GmcPathList path;
            GmcSystem gmc = Plan("G90\n" + line, out path);
            Assert.Equal(yMax, path.YMax, 3);
            Assert.Equal(yMin, path.YMin, 3);
            Assert.Equal(8, gmc.CurrentLocation[0], 6);
        }

        [Fact]
        public void ArcOnTheOrdinateOnlyIsDrawnAlongItsYExtent()
        {
            // centre (0, 10) from (10, 0): the clockwise arc to (10, 20) reaches y = 10 + 14.14
            GmcPathList path;
            Plan("G1 X10\nG2 Y20 J10", out path);
            Assert.Equal(10 + Math.Sqrt(200), path.YMax, 3);
        }

        [Fact]
        public void PlansWithFewerThanFourAxes()
        {
            GmcPathList path;
            Assert.Equal(3, Plan("G0 X3 Y4\nG1 Z1", out path, 3).CurrentLocation[0], 6);
        }
    }
}
