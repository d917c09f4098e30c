/*
 * Three page positions, numbered 0 to 2 from start to finish.
 */
namespace Devart.Common.Design
{
  internal enum PageKind
  {
    Start = 0x0,
    Middle = 0x1,
    Finish = 0x2
  }
}
