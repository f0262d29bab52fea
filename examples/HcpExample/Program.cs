/*
 * The host's part for the HCP helpers: picks the language, edits a radio's channel, snaps a
 * frequency, names a contact type and shows a message dialog.
 */
using System;
using HCP;
using HCP.Dal;
using HCP.Pol.Internal;

namespace HcpExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Glob.m_LangMnt.DoChange(args.Length > 0 ? args[0] : "en-US");

            Channel[] channels =
            {
                new Channel(BytesConverter.StructToBytes(new SAnalogChannel { ChannelNo = 1, ChannelAlias = "Alpha" })),
                new Channel(BytesConverter.StructToBytes(new SDigitalChannel { ChannelNo = 2, Type = ChannelType.Digital, ChannelAlias = "Bravo" })),
            };
            SZone zone = new SZone { ZoneNo = 1, Channels = channels };
            SRadio radio = new SRadio { ZoneList = new SZoneList { Zones = new[] { zone } } };

            radio = Glob.StoreChannel(radio, ref zone, new SAnalogChannel { ChannelNo = 1, ChannelAlias = "Base" });
            Console.WriteLine("Zone 1 has {0} channels; channel 1 is now \"{1}\", channel 2 is \"{2}\"",
                Glob.GetChannelCount(zone), Glob.GetChannelName(radio.ZoneList, 1, 1), Glob.GetChannelName(radio.ZoneList, 1, 2));

            Console.WriteLine("435.013 MHz snaps to {0} MHz", Glob.FreqFormatter.Create().AdjustFreqValue(435.013));
            Console.WriteLine("Contact type 1 is \"{0}\"", Glob.ConvertContactType(1));

            Glob.Print("Channel 1 saved as \"" + Glob.GetChannelName(radio.ZoneList, 1, 1) + "\"", true);
            Console.WriteLine("Dialog closed");
        }
    }
}
