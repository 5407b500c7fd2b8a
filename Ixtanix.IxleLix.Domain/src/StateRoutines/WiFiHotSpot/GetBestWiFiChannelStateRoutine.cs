/*
 * Chooses a Wi-Fi channel and stores it in the hotspot configuration's RecommendedChannel. If the
 * configuration lists a SupportsWlanScan parameter, a scan command runs over Telnet and its output
 * is parsed with a regex taken from the command factory constants. The readings are summed per
 * channel, each channel's signal is spread onto neighbours up to three away with decaying weights,
 * and the quietest channel from 1 to 11 is picked. Without that parameter the default channel 6 is
 * used. Any exception marks the progress item failed and completes with FailedWithError.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;

using Ixtanix.IxleLix.Domain.WorkflowDataObjects.WiFiHotSpot;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.SysInfo;
using Ixtanix.UIDrivenStateMachine.Services;

using Ixtanix.IxleLix.Domain.Telnet;

namespace Ixtanix.IxleLix.Domain.StateRoutines.WiFiHotSpot
{
	/// <summary>
	/// Get WiFi channel to which we assign minimal sum of neighbouring channel signals.
	/// Document fragment [CS DS 5.1].
	/// </summary>
	public class GetBestWiFiChannelStateRoutine : AsyncDeviceOperationStateRoutine
	{
		#region Private fields and constants
		private const string cChannelGroupName = "Channel";
		private const int cDefaultWiFiChannel = 6;
		/// <summary>
		/// Weights for neighbours one, two and three channels away; the channel itself gets weight
		/// 1.
		/// </summary>
		private const double cFirstChannelImpactFactor = 0.900;
		private const int cFirstChannelIndex = 1;
		private const double cSecondChannelImpactFactor = 0.003;
		/// <summary>
		/// Signals are tracked for channels 1 to 14, but only channels 1 to 11 can be recommended.
		/// </summary>
		private const int cLastChannelIndex = 14;
		private const int cLastRecommendedChannelIndex = 11;
		private const string cScanWiFiChannelsCommandName = "ScanWiFiChannels";
		private const string cScanWiFiChannelsOutputRegexPatternConstantName = "ScanWiFiChannelsOutputRegexPattern";
		private const string cSignalGroupName = "Signal";
		private const string cSupportsWlanScanParameterName = "SupportsWlanScan";
		private const double cThirdChannelImpactFactor = 0.001;


		#endregion Private fields and constants

		#region Public properties

		/// <summary>
		/// Gets or sets WiFi HotSpot configuration that is used to calculate recommended channel.
		/// </summary>
		public WiFiHotSpotConfiguration WiFiHotSpotConfiguration
		{
			get;
			set;
		}

		#endregion Public properties

		#region Protected methods
		/// <summary>
		/// Create progress item for the current routine execution
		/// </summary>
		protected override void PrepareProgressItems()
		{
			ProgressItem = new ProgressItem
			{
				Id = Guid.NewGuid(),
				Status = ProgressItemStatusEnum.Executing,
				Text = Resources.Localizable.ScanForRecomendedWiFiChannel
			};

			if (Progress != null)
			{
				Progress.ProgressItems.Add(ProgressItem);
			}
		}


		protected override void DoWorkload()
		{
			try
			{
				// This exception is caught by the catch below, so a missing configuration ends the
				// routine as FailedWithError.
				if (WiFiHotSpotConfiguration == null)
				{
					throw new NullReferenceException(
						string.Format("Не установлено обязательное свойство '{0}' подпрограммы '{1}'.",
							nameof(WiFiHotSpotConfiguration),
							nameof(GetBestWiFiChannelStateRoutine))
					);
				}

				// Only the presence of the key is checked; its value is not read.
				if (WiFiHotSpotConfiguration.Parameters.ContainsKey(cSupportsWlanScanParameterName))
				{
					var channelSignalCollectionFromDevice = GetChannelSignalCollectionFromDevice();

					var combinedChannelSignalCollection = CombineChannelSignals(channelSignalCollectionFromDevice);

					var bestChannel = GetBestChannel(combinedChannelSignalCollection);

					WiFiHotSpotConfiguration.RecommendedChannel = bestChannel;
				}
				else
				{
					WiFiHotSpotConfiguration.RecommendedChannel = cDefaultWiFiChannel;
				}

				//Complete routine.
				ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
				NotifyCompleted(StateRoutineResult.Success);
			}
			catch
			{
				ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
				NotifyCompleted(StateRoutineResult.FailedWithError);
			}
		}
		#endregion Protected methods

		#region Private methods

		/// <summary>
		/// Execute ScanWiFiChannels command and analyze its output according to regular expression pattern.
		/// </summary>
		/// <returns>Enumerable collection of channel signals.</returns>
		private System.Collections.Generic.IEnumerable<ChannelSignal> GetChannelSignalCollectionFromDevice()
		{
			var command = CommandFactory.Commands[cScanWiFiChannelsCommandName] as ITelnetCommand;

			command.TelnetClient = TelnetClient;

			command.Execute();
            
			var input = command.Output;

			// The pattern must define named groups Channel and Signal; matches in which either
			// group did not take part are skipped.
			var regexPattern = CommandFactory.Constants[cScanWiFiChannelsOutputRegexPatternConstantName];

			var regex = new Regex(regexPattern, RegexOptions.Multiline);

			var regexMatch = regex.Match(input);

			var channelSignalCollectionFromDevice = new System.Collections.ObjectModel.Collection<ChannelSignal>();

			while (regexMatch.Success)
			{
				var channelGroup = regexMatch.Groups[cChannelGroupName];

				var signalGroup = regexMatch.Groups[cSignalGroupName];

				if (channelGroup.Success && signalGroup.Success)
				{
					var channelString = channelGroup.Value;

					var signalString = signalGroup.Value;

					int channel;

					int signal;

					// Numbers that fail to parse are skipped without error.
					if (int.TryParse(channelString, out channel) && int.TryParse(signalString, out signal))
					{
						// Channel 0 is skipped. Any other value outside 1 to 14 makes the
						// ChannelSignal constructor throw, which fails the whole routine.
						if (channel != 0)
						{
							// The raw signal is divided by 100, so for example 45 becomes 0.45.
							var channelSignal = new ChannelSignal(channel, signal / 100.0);

							channelSignalCollectionFromDevice.Add(channelSignal);
						}
					}
				}

				regexMatch = regexMatch.NextMatch();
			}

			return channelSignalCollectionFromDevice;
		}

		/// <summary>
		/// Build sum - grouped by channel collection of channel signals.
		/// </summary>
		/// <param name="aChannelSignalCollectionFromDevice">Channel signals from device.</param>
		/// <returns>Enumerable collection of channel signals grouped by channel.</returns>
		private System.Collections.Generic.IEnumerable<ChannelSignal> CombineChannelSignals(System.Collections.Generic.IEnumerable<ChannelSignal> aChannelSignalCollectionFromDevice)
		{
			// Duplicate readings for one channel are summed; for example, channel 6 with 0.3 and
			// 0.2 becomes one entry of 0.5. The query is lazy and runs when GetBestChannel
			// enumerates it.
			var result = aChannelSignalCollectionFromDevice.GroupBy(lChannelSignal => lChannelSignal.Channel)
											  .Select(lChannelGroup => new ChannelSignal(lChannelGroup.Key, lChannelGroup.Sum(aChannelSignal => aChannelSignal.Signal)));
			return result;
		}

		/// <summary>
		/// Get recommended channel by the specified collection of channel signals.
		/// </summary>
		/// <param name="aChannelSignalCollection">Channel signal collection.</param>
		/// <returns>Recommended channel.</returns>
		private int GetBestChannel(System.Collections.Generic.IEnumerable<ChannelSignal> aChannelSignalCollection)
		{
			// Size 15 lets channel numbers index the array directly; index 0 stays unused.
			var signalSumByChannel = new double[cLastChannelIndex + 1];

			int sourceChannel;

			double criticalValue;

			int neighbourChannel;

			foreach (ChannelSignal channelSignal in aChannelSignalCollection)
			{
				sourceChannel = channelSignal.Channel;

				criticalValue = channelSignal.Signal;

				// Example: a signal of 1.0 on channel 6 adds 1.0 to channel 6, 0.9 to channels 5
				// and 7, 0.003 to channels 4 and 8, and 0.001 to channels 3 and 9. Neighbours
				// outside 1 to 14 are dropped.
				signalSumByChannel[sourceChannel] += criticalValue;

				neighbourChannel = sourceChannel - 1;
				if (neighbourChannel >= cFirstChannelIndex)
				{
					signalSumByChannel[neighbourChannel] += criticalValue * cFirstChannelImpactFactor;
				}

				neighbourChannel = sourceChannel + 1;
				if (neighbourChannel <= cLastChannelIndex)
				{
					signalSumByChannel[neighbourChannel] += criticalValue * cFirstChannelImpactFactor;
				}

				neighbourChannel = sourceChannel - 2;
				if (neighbourChannel >= cFirstChannelIndex)
				{
					signalSumByChannel[neighbourChannel] += criticalValue * cSecondChannelImpactFactor;
				}

				neighbourChannel = sourceChannel + 2;
				if (neighbourChannel <= cLastChannelIndex)
				{
					signalSumByChannel[neighbourChannel] += criticalValue * cSecondChannelImpactFactor;
				}

				neighbourChannel = sourceChannel - 3;
				if (neighbourChannel >= cFirstChannelIndex)
				{
					signalSumByChannel[neighbourChannel] += criticalValue * cThirdChannelImpactFactor;
				}

				neighbourChannel = sourceChannel + 3;
				if (neighbourChannel <= cLastChannelIndex)
				{
					signalSumByChannel[neighbourChannel] += criticalValue * cThirdChannelImpactFactor;
				}
			}

			// Ties go to the lowest channel because equal sums are skipped. With no scan results
			// every sum is 0, so channel 1 is chosen rather than this default.
			int bestChannel = cDefaultWiFiChannel;

			double minimalSignalSum = double.MaxValue;

			double currentSignalSum;
			// Channels 12 to 14 add interference to their neighbours but are never chosen.
			for (int lChannel = cFirstChannelIndex; lChannel <= cLastRecommendedChannelIndex; lChannel++)
			{
				currentSignalSum = signalSumByChannel[lChannel];

				if (currentSignalSum >= minimalSignalSum)
				{
					continue;
				}

				minimalSignalSum = currentSignalSum;

				bestChannel = lChannel;
			}

			return bestChannel;
		}
		#endregion Private methods

		/// <summary>
		/// Class that represents Wi-Fi channel signal.
		/// </summary>
		private class ChannelSignal
		{
			public ChannelSignal(int aChannel, double aSignal)
			{
				// Enforces the 1 to 14 range that GetBestChannel relies on when indexing its
				// array.
				if (aChannel < cFirstChannelIndex || aChannel > cLastChannelIndex)
				{
					throw new ArgumentOutOfRangeException(
						string.Format("Номер WiFi канала должен лежать между {0} и {1}.", cFirstChannelIndex, cLastChannelIndex)
					);
				}

				Channel = aChannel;

				Signal = aSignal;
			}

			public int Channel
			{
				get;
				private set;
			}

			public double Signal
			{
				get;
				private set;
			}
		}
	}
}
