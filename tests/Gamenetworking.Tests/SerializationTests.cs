/*
 * Checks the wire format. Serialize_* writes a value at a buffer address and returns the address
 * just past it. Deserialize_* reads in the same order and returns the same end address.
 * TryDeserialize_GameState does the read within a length limit and reports failure instead of
 * reading past it. Bytes turns a whole state into an array for comparison, and unmanaged buffers
 * from Marshal.AllocHGlobal are freed in finally blocks.
 */
using System;
using System.Runtime.InteropServices;
using Gamenetworking;

namespace Gamenetworking.Tests;

public class SerializationTests
{
    /// <summary>
    /// Wraps a raw unmanaged address so it can be passed where the bindings take a byte pointer.
    /// </summary>
    static SWIGTYPE_p_unsigned_char Buffer(IntPtr p) => new SWIGTYPE_p_unsigned_char(p, false);

    /// <summary>
    /// Unwraps a pointer to an IntPtr so returned end addresses can be compared with p + size.
    /// </summary>
    static IntPtr Address(SWIGTYPE_p_unsigned_char p) => SWIGTYPE_p_unsigned_char.getCPtr(p).Handle;

    /// <summary>
    /// The buffer is sized with SerializedSizeOfValue, so the copy covers exactly what
    /// Serialize_GameState wrote. Equal arrays then mean equal serialized states.
    /// </summary>
    static byte[] Bytes(GameState state)
    {
        var bytes = new byte[gamenetworking.SerializedSizeOfValue(state)];
        var p = Marshal.AllocHGlobal(bytes.Length);
        gamenetworking.Serialize_GameState(Buffer(p), state);
        Marshal.Copy(p, bytes, 0, bytes.Length);
        Marshal.FreeHGlobal(p);
        return bytes;
    }

    /// <summary>
    /// Fills two players and one of each other record with distinct non-zero values, so a field
    /// lost in a round trip changes the bytes. The caller disposes the state.
    /// </summary>
    static GameState SampleState()
    {
        var state = new GameState { playerCount = 2, fireballCount = 1, magicMissileCount = 1, explosionCount = 1, radius = 20, radiusShrinkSpeed = 1 };
        var player = state.getPlayer(1);
        player.hp = 75;
        player.position.x = -3.5f;
        player.velocity.y = 5;
        player.score = 2;
        state.getFireball(0).velocity.x = 20;
        state.getMagicMissile(0).trackingPlayerId = 1;
        state.getExplosion(0).lifetime = 500;
        return state;
    }

    [Fact]
    public void RecordsRoundTrip()
    {
        using var state = SampleState();
        uint size = gamenetworking.SerializedSizeOfValue(state);
        // With two players and one of each other record, the size is 4 + 104 + 4 + 28 + 4 + 32 + 4
        // + 20 + 8 = 208 bytes.
        Assert.Equal(4 + 2 * 52 + 4 + 28 + 4 + 32 + 4 + 20 + 8, (int)size);
        var expected = Bytes(state);
        var p = Marshal.AllocHGlobal((int)size);
        try
        {
            Assert.Equal(p + (int)size, Address(gamenetworking.Serialize_GameState(Buffer(p), state)));

            using var read = new GameState();
            // Reading back ends at the same address that writing did, so both sides agree on the
            // length.
            Assert.Equal(p + (int)size, Address(gamenetworking.Deserialize_GameState(Buffer(p), read)));
            Assert.Equal(expected, Bytes(read));
            Assert.Equal((75u, -3.5f), (read.getPlayer(1).hp, read.getPlayer(1).position.x));

            using var tried = new GameState();
            // When the size given equals the written length exactly, the checked read succeeds.
            Assert.True(gamenetworking.TryDeserialize_GameState(Buffer(p), size, tried));
            Assert.Equal(expected, Bytes(tried));
        }
        finally { Marshal.FreeHGlobal(p); }
    }

    [Fact]
    public void PrimitivesAreLittleEndian()
    {
        var p = Marshal.AllocHGlobal(32);
        var slot = Marshal.AllocHGlobal(4);
        try
        {
            // Each call writes at end and returns the next free address. Chaining the calls
            // therefore packs the values with no gaps: 4 + 4 + 1 + 2 + 1 + 2 + 4 = 18 of the 32
            // allocated bytes.
            var end = gamenetworking.Serialize_uint32_t(Buffer(p), 0x01020304);
            end = gamenetworking.Serialize_float(end, 1.5f);
            end = gamenetworking.Serialize_uint8_t(end, 0xAB);
            end = gamenetworking.Serialize_uint16_t(end, 0xBEEF);
            end = gamenetworking.Serialize_int8_t(end, -5);
            end = gamenetworking.Serialize_int16_t(end, -300);
            end = gamenetworking.Serialize_int32_t(end, -70000);
            Assert.Equal(p + 4 + 4 + 1 + 2 + 1 + 2 + 4, Address(end));
            var bytes = new byte[8];
            Marshal.Copy(p, bytes, 0, 8);
            // 0x01020304 is stored low byte first, and so are the IEEE 754 bits of 1.5f,
            // 0x3FC00000, which shows the values are written little-endian.
            Assert.Equal(new byte[] { 4, 3, 2, 1, 0x00, 0x00, 0xC0, 0x3F }, bytes);

            // Every value is read into the same four-byte slot, so each check must happen before
            // the next read overwrites it.
            var at = Buffer(p);
            at = gamenetworking.Deserialize_uint32_t(at, new SWIGTYPE_p_unsigned_int(slot, false));
            Assert.Equal(0x01020304, Marshal.ReadInt32(slot));
            at = gamenetworking.Deserialize_float(at, new SWIGTYPE_p_float(slot, false));
            Assert.Equal(1.5f, BitConverter.Int32BitsToSingle(Marshal.ReadInt32(slot)));
            at = gamenetworking.Deserialize_uint8_t(at, new SWIGTYPE_p_unsigned_char(slot, false));
            Assert.Equal(0xAB, Marshal.ReadByte(slot));
            at = gamenetworking.Deserialize_uint16_t(at, new SWIGTYPE_p_unsigned_short(slot, false));
            Assert.Equal(0xBEEF, (ushort)Marshal.ReadInt16(slot));
            at = gamenetworking.Deserialize_int8_t(at, new SWIGTYPE_p_signed_char(slot, false));
            Assert.Equal(-5, (sbyte)Marshal.ReadByte(slot));
            at = gamenetworking.Deserialize_int16_t(at, new SWIGTYPE_p_short(slot, false));
            Assert.Equal(-300, Marshal.ReadInt16(slot));
            at = gamenetworking.Deserialize_int32_t(at, new SWIGTYPE_p_int(slot, false));
            Assert.Equal(-70000, Marshal.ReadInt32(slot));
            Assert.Equal(Address(end), Address(at));
            Assert.Throws<ArgumentNullException>(() => gamenetworking.Deserialize_uint8_t(Buffer(p), null));
        }
        finally { Marshal.FreeHGlobal(p); Marshal.FreeHGlobal(slot); }
    }

    [Fact]
    public void RefusesShortOrInvalidInput()
    {
        using var state = SampleState();
        var bytes = Bytes(state);
        var p = Marshal.AllocHGlobal(bytes.Length);
        try
        {
            Marshal.Copy(bytes, 0, p, bytes.Length);
            using var target = new GameState { radius = 7 };
            // Input one byte short is refused. target keeps playerCount 0 and radius 7, so a
            // failed read leaves it untouched.
            Assert.False(gamenetworking.TryDeserialize_GameState(Buffer(p), (uint)bytes.Length - 1, target));
            Assert.Equal((0u, 7u), (target.playerCount, target.radius));

            // Writing MAX_PLAYER_COUNT + 1 = 9 into the first four bytes makes the input invalid
            // even though its length is right, and target is again left as it was.
            Marshal.WriteInt32(p, (int)gamenetworking.MAX_PLAYER_COUNT + 1);
            Assert.False(gamenetworking.TryDeserialize_GameState(Buffer(p), (uint)bytes.Length, target));
            Assert.Equal((0u, 7u), (target.playerCount, target.radius));

            Assert.Throws<ArgumentNullException>(() => gamenetworking.Serialize_GameState(Buffer(p), null));
            Assert.Throws<ArgumentNullException>(() => gamenetworking.SerializedSizeOfValue((Player)null));
        }
        finally { Marshal.FreeHGlobal(p); }
    }
}
