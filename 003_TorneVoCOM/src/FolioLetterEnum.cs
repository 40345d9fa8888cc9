/*
 * Six letter members numbered 0 to 5 in declaration order, so fLetterE is 3.
 */
namespace TorneVoCOM
{
    using System.Runtime.InteropServices;
    using System;
[Guid("62DE8DE8-AAAF-4BEF-9936-610EFE917C35")]
public enum FolioLetterEnum
{
  fLetterA,
  fLetterB,
  fLetterC,
  fLetterE,
  fLetterM,
  fLetterR,
}
}
