using System;
using System.Collections.Generic;
using System.IO;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils.GameVideo;
using UnityEngine;

namespace Irrelevant.Utils
{
	/// <summary>
	/// Reads a recorded game, one frame at a time. The file is little-endian as BinaryWriter writes it
	/// (strings with their length in front):
	/// the header is "HVID", Framerate (float), the count of players (int), then the user id and the
	/// nick (strings) of each; the frames follow to the end of the file, each its length in bytes
	/// (int) and then
	///  - helicopters: count (int); UserId, HelicopterModel, HelicopterSkin (ints), Position (3
	///    floats), Rotation (4 floats: x, y, z, w), IsVisible (bool) of each;
	///  - explosions: count (int); ExplosionType (int), Position (3 floats), Params (count and
	///    strings) of each;
	///  - messages: count (int); MessageType (int), MessageParams (count and strings) of each;
	///  - started homing rockets: count (int); Id, SentUserId, TargetUserId (ints) of each;
	///  - rating table: present (bool), and if so count (int), user id (int) and rating (float) of each.
	/// </summary>
	public static class VideoFileReader
	{
		private const string Signature = "HVID";

		/// <summary>
		/// Where each whole frame's data starts; a frame cut short at the end of the file is left out.
		/// </summary>
		private static readonly List<long> FrameOffsets = new List<long>();

		private static BinaryReader reader;

		public static int CountFrames
		{
			get { return FrameOffsets.Count; }
		}

		/// <summary>
		/// Opens the video and reads its header, closing the one read before. Null when the file is
		/// missing or is not a video.
		/// </summary>
		public static VideoHeader StartRead(string path)
		{
			EndRead();
			try
			{
				reader = new BinaryReader(new MemoryStream(FileWrapper.ReadAllBytes(path)));
				VideoHeader header = ReadHeader();
				IndexFrames();
				return header;
			}
			catch (Exception ex)
			{
				Logger.lol("Video " + path + " is not readable: " + ex.Message);
				EndRead();
				return null;
			}
		}

		/// <summary>
		/// Reads the frame at the index and hands it on at once; null past the last frame, which ends
		/// the video, and for a frame that does not read.
		/// </summary>
		public static void GoToVideoFrameAtPosition(int position, Action<VideoFrame> onFrameRead)
		{
			VideoFrame frame = null;
			if (reader != null && position >= 0 && position < FrameOffsets.Count)
			{
				try
				{
					reader.BaseStream.Position = FrameOffsets[position];
					frame = ReadFrame();
				}
				catch (Exception ex)
				{
					Logger.lol("Video frame " + position + " is not readable: " + ex.Message);
				}
			}

			onFrameRead(frame);
		}

		public static void EndRead()
		{
			if (reader != null)
			{
				reader.Close();
				reader = null;
			}

			FrameOffsets.Clear();
		}

		private static VideoHeader ReadHeader()
		{
			if (new string(reader.ReadChars(Signature.Length)) != Signature)
			{
				throw new InvalidDataException("no video signature");
			}

			var header = new VideoHeader { Framerate = reader.ReadSingle() };
			if (header.Framerate <= 0)
			{
				throw new InvalidDataException("framerate " + header.Framerate);
			}

			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				string userId = reader.ReadString();
				header.Players[userId] = reader.ReadString();
			}

			return header;
		}

		private static void IndexFrames()
		{
			Stream stream = reader.BaseStream;
			while (stream.Length - stream.Position >= sizeof(int))
			{
				int length = reader.ReadInt32();
				if (length < 0 || length > stream.Length - stream.Position)
				{
					break;
				}

				FrameOffsets.Add(stream.Position);
				stream.Position += length;
			}
		}

		private static VideoFrame ReadFrame()
		{
			var helicopters = new List<HelicopterFrameData>();
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				helicopters.Add(new HelicopterFrameData
				{
					UserId = reader.ReadInt32(),
					HelicopterModel = (HelicopterModelType)reader.ReadInt32(),
					HelicopterSkin = (Skin)reader.ReadInt32(),
					Position = ReadVector3(),
					Rotation = new Quaternion(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle()),
					IsVisible = reader.ReadBoolean()
				});
			}

			var explosions = new List<ExplosionFrameData>();
			count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				explosions.Add(new ExplosionFrameData
				{
					ExplosionType = (ExplosionType)reader.ReadInt32(),
					Position = ReadVector3(),
					Params = ReadStrings()
				});
			}

			var messages = new List<MessageFrameData>();
			count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				messages.Add(new MessageFrameData
				{
					MessageType = (GuiMessageType)reader.ReadInt32(),
					MessageParams = ReadStrings()
				});
			}

			var rockets = new List<AutoAimingRocketFrameData>();
			count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				rockets.Add(new AutoAimingRocketFrameData
				{
					Id = reader.ReadInt32(),
					SentUserId = reader.ReadInt32(),
					TargetUserId = reader.ReadInt32()
				});
			}

			Dictionary<int, float> ratingTable = null;
			if (reader.ReadBoolean())
			{
				ratingTable = new Dictionary<int, float>();
				count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int userId = reader.ReadInt32();
					ratingTable[userId] = reader.ReadSingle();
				}
			}

			return new VideoFrame(helicopters, explosions, messages, rockets, ratingTable);
		}

		private static Vector3 ReadVector3()
		{
			return new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
		}

		private static string[] ReadStrings()
		{
			var strings = new string[reader.ReadInt32()];
			for (int i = 0; i < strings.Length; i++)
			{
				strings[i] = reader.ReadString();
			}

			return strings;
		}
	}
}
