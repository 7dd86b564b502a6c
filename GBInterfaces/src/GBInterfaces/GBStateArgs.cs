/*
 * Event arguments carrying one unsigned 32-bit field of flags.
 */
using System;
using GBMath;
using GBGeometry;

namespace GBInterfaces
{
    public class GBStateArgs : EventArgs
    {
        public UInt32 flags;      // control flags

    }
}
