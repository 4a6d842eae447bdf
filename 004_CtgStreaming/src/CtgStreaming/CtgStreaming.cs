/*
 * Packs fetal heart rate and uterine activity sample curves into a binary frame and reads them
 * back. A frame holds one curve per CurveId. Samples are added to it, then serialized as a message
 * id and a curve count, followed by each curve's header and its Int32-scaled samples. Clear moves
 * each curve's timestamp past the samples just sent, so the next frame carries on in time.
 * Deserialization reads the same layout and stores curves by the id read from the stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Permissions;

namespace CtgStreaming
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2235:MarkAllNonSerializableFields")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1813:AvoidUnsealedAttributes")]

	internal enum CurveId
	{
		FHR = 0,
		UA = 1,
	} ;

	internal class CurveStreamingCurve
	{
		private CurveId _id;
		private int _sampleSize;
		private List<double> _data;
		private Int32 _transferScale;
		private Int32 _samplePeriod;
		private Int32 _timestamp;
		public CurveStreamingCurve(CurveId id, int time, int dt)
		{
			_sampleSize = 0;
			_data = new List<double>();
			_id = id;
			_samplePeriod = dt;
			// Samples go over the wire as Int32 at 1000 times their value, so 0.1234 is written as
			// 123 and reads back as 0.123.
			_transferScale = 1000;
			_timestamp = time;
		}
		public void Clear()
		{
			// This must run before _data.Clear, since it uses the count of samples being dropped;
			// 4 samples at period 250 move timestamp 1000 to 2000.
			_timestamp = _timestamp + _data.Count() * _samplePeriod; //timestamp adds time for points
			_sampleSize = 0;
			_data.Clear();
		}
		public void Serialize(BinaryWriter writer)
		{
			writer.Write((Int32)_id);
			writer.Write((Int32)_timestamp);
			writer.Write((Int32)_transferScale);
			writer.Write((Int32)_samplePeriod);
			writer.Write((Int32)_sampleSize);
			// This loops on _sampleSize rather than _data.Count; AddSample and Clear keep the two
			// equal.
			for (int i = 0; i<_sampleSize; i++)
			{
				writer.Write((Int32)(_data[i] * _transferScale));
			}
		}
		public void DeSerialize(BinaryReader reader)
		{
			_data.Clear();
			_id = (CurveId)reader.ReadInt32();
			_timestamp = reader.ReadInt32();
			_transferScale = reader.ReadInt32();
			_samplePeriod = reader.ReadInt32();
			_sampleSize = reader.ReadInt32();
			for (int i = 0; i<_sampleSize; i++)
			{
				// This divides by the scale read from the stream, not the constructor's 1000, so
				// the scaling matches the sender's.
				_data.Add((double)reader.ReadInt32() / _transferScale);
			}
		}
		public void AddSample(double sample)
		{
			_data.Add(sample);
			_sampleSize++;
		}
		public CurveId Id
		{
			get { return _id; }
		}
		public int dt
		{
			get{return _samplePeriod;}
		}
		public int Timestamp
		{
			get{return _timestamp;}
		}
		public double[] Samples
		{
			get { return _data.ToArray(); }
		}
	};

	internal class CurveStreamingFrame
	{
		private Dictionary<CurveId, CurveStreamingCurve> _curves;
		public CurveStreamingFrame()
		{
			_curves = new Dictionary<CurveId,CurveStreamingCurve>();
		}
		public void AddCurve(CurveId id, int time, int dt)
		{
			// Replaces any existing curve for this id, discarding its samples and timestamp.
			_curves[id] = new CurveStreamingCurve(id, time, dt);
		}
		public Dictionary<CurveId, CurveStreamingCurve> Curves
		{
			get { return _curves; }
		}
		public void AddSample(CurveId id, double value)
		{
			// Throws KeyNotFoundException unless AddCurve was called for this id first.
			Curves[id].AddSample(value);
		}
		public void AddSamples(CurveId id, double[] values)
		{
			CurveStreamingCurve curve = Curves[id];
			foreach (double value in values)
			{
				curve.AddSample(value);
			}
		}
		public void Clear()
		{
			foreach (KeyValuePair<CurveId, CurveStreamingCurve> pair in _curves)
			{
				pair.Value.Clear();
			}
		}
		public byte[] Serialize()
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write((Int32)0); //fake message id for serviceability (for now)
			writer.Write((Int32)_curves.Count); //number of curves
			foreach (KeyValuePair<CurveId, CurveStreamingCurve> pair in _curves)
			{
				pair.Value.Serialize(writer); //Variable size
			}
			return stream.ToArray();
		}

		public void DeSerialize(byte[] binaryData)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(binaryData));
			// Curves read here are added or replace those with the same id; curves already in the
			// frame are kept.
			DeSerialize(ref reader);
		}
		public void DeSerialize(ref BinaryReader reader)
		{
			Int32 messageId = reader.ReadInt32(); //throw away for now (and forever)
			Int32 nCurves = reader.ReadInt32();
			for (int i = 0; i<nCurves; i++)
			{
			// The placeholder id, time and period are overwritten by DeSerialize. A later curve
			// with the same id replaces an earlier one.
			CurveStreamingCurve curve = new CurveStreamingCurve(CurveId.FHR, 0, 0);
				curve.DeSerialize(reader);
				_curves[curve.Id] = curve;
			}
		}
	};
} //namespace CtgStreaming
