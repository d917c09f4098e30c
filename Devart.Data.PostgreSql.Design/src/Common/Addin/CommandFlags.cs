/*
 * Fifteen unsigned constants, each a multiple of 256, so the low eight bits are zero; slots 01 to
 * 09 step by 256 from 0x100 to 0x900.
 */
namespace Devart.Common.Addin
{
  internal static class CommandFlags
  {
    public const uint CommandSlot01 = 256;
    public const uint CommandSlot02 = 512;
    public const uint CommandSlot03 = 768;

    public const uint CommandSlot04 = 1024;
    public const uint CommandSlot05 = 1280;

    public const uint CommandSlot06 = 1536;
    public const uint CommandSlot07 = 1792;
    public const uint CommandSlot08 = 2048;
    public const uint CommandSlot09 = 2304;
    /// <summary>
    /// Slot10 jumps to 0x1000 instead of continuing to 0xA00; slots 11 to 15 then step by 256
    /// again.
    /// </summary>
    public const uint CommandSlot10 = 4096;
    public const uint CommandSlot11 = 4352;
    public const uint CommandSlot12 = 4608;
    public const uint CommandSlot13 = 4864;
    public const uint CommandSlot14 = 5120;
    public const uint CommandSlot15 = 5376;
  }
}
