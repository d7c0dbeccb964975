/*
 * Walks once through the diagnostics interfaces against an in-memory SimulatedHost and prints each
 * result to the console. It builds an Engine ECU with two DIDs, one named service, one DTC and 16
 * bytes of memory, plus a Gateway ECU. It then hands the host's lookup methods to an
 * InternalProvider. All later ECU work uses Engine, the ECU that provider.GetEcu returns, so state
 * carries from step to step: ClearDtcs empties its DTC list, the Mileage write changes the bytes
 * read back, and the memory write is what the memory read returns.
 */
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Stubs;
    using Vector.Diagnostics.Interfaces;
    using Vector.Diagnostics.Interfaces.FaultMemory;
    using ValueType = Vector.Diagnostics.Interfaces.ValueType;

    /// <summary>
    /// Plays the host's part: fills the stand-in host, hands its lookups to InternalProvider and
    /// then runs each job as a script would.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var host = new SimulatedHost();
            var engine = new SimulatedEcu { Qualifier = "Engine", LogicalLink = "LL_Engine", Memory = new byte[16] };
            // Value "F190" serves as a second key, because FindDID matches either Qualifier or
            // Value; that is how ecu.FindDID("F190") below finds the VIN DID.
            engine.DidList.Add(new SimulatedDid { Qualifier = "VIN", Value = "F190", Type = ValueType.String, Bytes = Encoding.ASCII.GetBytes("WDB1234567") });
            // Read big-endian, 00 00 30 39 is 0x3039 = 12345. The later write must also be four
            // bytes, because Set refuses any other length.
            engine.DidList.Add(new SimulatedDid { Qualifier = "Mileage", Value = "0102", Type = ValueType.UInt32, Bytes = new byte[] { 0, 0, 0x30, 0x39 } });
            engine.Services["TesterPresent"] = new byte[] { 0x3E, 0x00 };
            var dtc = new SimulatedDtc { ErrorCode = "P0100", ErrorText = "Mass air flow circuit", StatusOfDtc = 0x09 };
            dtc.ErrorConditions.Add(new SimulatedDtcErrorCondition { Name = "Voltage", Value = "0.2 V" });
            dtc.SnapshotRecords.Add(new SimulatedDtcInfo { Name = "Speed", RecordNumber = "1", Value = "42", Unit = "km/h" });
            dtc.ExtendedDataRecords.Add(new SimulatedDtcInfo { Name = "Occurrences", RecordNumber = "2", Value = "3" });
            engine.Dtcs.Add(dtc);
            host.Ecus.Add(engine);
            host.Ecus.Add(new SimulatedEcu { Qualifier = "Gateway", LogicalLink = "LL_Gateway" });

            // Each provider call below reaches the matching host method, as InternalProviderTests
            // checks.
            var provider = new InternalProvider(host.GetEcu, host.GetEcuByQualifier, host.GetEcuByLogicalLink, host.GetFaultMemory, host.Wait);

            // 1. ECU lookup
            IInternalEcu ecu = provider.GetEcu();
            Console.WriteLine($"GetEcu: {ecu.Qualifier}, by qualifier: {provider.GetEcuByQualifier("Gateway").Qualifier}, by link: {provider.GetEcuByLogicalLink("LL_Engine").Qualifier}");

            // 2. Fault memory
            IFaultMemory faultMemory = provider.GetFaultMemory(ecu);
            IReadDtcsResult read = faultMemory.ReadDtcs();
            Console.WriteLine($"ReadDtcs on {faultMemory.EcuQualifier}: {read.VdsSendStatus}");
            foreach (IDtc code in read.DtcCollections[ecu.Qualifier])
            {
                Console.WriteLine($"  {code.ErrorCode} {code.ErrorText} status 0x{code.StatusOfDtc:X2}");
                foreach (IDtcErrorCondition condition in code.ReadErrorConditions())
                {
                    Console.WriteLine($"    condition {condition.Name} = {condition.Value}");
                }

                foreach (IDtcInfo info in code.ReadSnapshotRecord().Concat(code.ReadExtendedDataRecord()))
                {
                    Console.WriteLine($"    record {info.RecordNumber} {info.Name} = {info.Value} {info.Unit}");
                }
            }

            // Interpolation runs left to right, so ClearDtcs empties the ECU's list before the
            // second ReadDtcs copies it, giving a count of 0; the collection walked above is an
            // earlier copy and stays unchanged.
            Console.WriteLine($"ClearDtcs: {faultMemory.ClearDtcs()}, DTCs left: {faultMemory.ReadDtcs().DtcCollections[ecu.Qualifier].Count()}");

            // 3. Waiting through the host
            provider.Wait(10);
            Console.WriteLine("Waited 10 ms");

            // 4. Reading and writing a data identifier
            Console.WriteLine($"DIDs: {string.Join(", ", ecu.DIDs.Select(did => did.Qualifier))}");
            IDID vin = ecu.FindDID("F190");
            IInternalSendResult result = vin.CreateReadRequest().Send();
            // The read response carries one parameter named after the DID, so GetParameter("VIN")
            // finds it, and a String value prints its bytes as ASCII text.
            Console.WriteLine($"Read VIN: {result.Status}, positive {result.Response.IsPositive}, value {result.Response.GetParameter("VIN").Value}");

            IDID mileage = ecu.FindDID("Mileage");
            IInternalRequest write = mileage.CreateWriteRequest();
            // This must come before Parameters[0]: until then the request's parameter collection
            // is empty and indexing it throws. The call fills it with one parameter holding the
            // DID's current four bytes.
            bool initialized = write.InitializeWriteRequest();
            bool set = write.Parameters[0].Value.Set(new byte[] { 0, 1, 0, 0 });
            Console.WriteLine($"Write Mileage: initialized {initialized}, set {set}, {write.Send().Status}");
            IInternalValue value = mileage.CreateReadRequest().Send().Response.Parameters[0].Value;
            // Bytes 00 01 00 00 read big-endian give 0x10000 = 65536 for all three conversions,
            // and ToString of a non-string type prints the hex 00010000.
            Console.WriteLine($"Read Mileage: {value.GetValueType()} {value} = {value.ToInt32()}, {value.ToUInt32()}, {value.ToDouble()}");

            // 5. A raw request, by bytes and by service qualifier
            IInternalSendResult raw = ecu.CreateRequest(new byte[] { 0x10, 0x03 }).Send();
            Console.WriteLine($"Request 10 03: {raw.Status}, response {Convert.ToHexString(raw.Response.Pdu)}");
            // The response repeats the request with 0x40 added to its first byte: 10 03 comes back
            // as 50 03, and TesterPresent's 3E 00 as 7E 00. An unknown qualifier gives a null
            // request, and Send on it would throw.
            IInternalSendResult named = ecu.CreateRequest("TesterPresent").Send();
            Console.WriteLine($"Request TesterPresent: {named.Status}, {Convert.ToHexString(named.Responses.First().Pdu)}");
            Console.WriteLine($"Empty request: {ecu.CreateRequest(new byte[0]).Send().Status}");

            // 6. Memory by address
            Console.WriteLine($"WriteMemoryByAddress(4): {ecu.WriteMemoryByAddress(4, new byte[] { 0xCA, 0xFE })}");
            ReadMemoryByAddressResult memory = ecu.ReadMemoryByAddress(3, 4);
            Console.WriteLine($"ReadMemoryByAddress(3, 4): {memory.SendStatus} {Convert.ToHexString(memory.Data.ToArray())}");
            // Address 15 leaves one byte of the 16, fewer than the 4 asked for, so the read is
            // refused with InvalidRequest.
            Console.WriteLine($"ReadMemoryByAddress(15, 4): {ecu.ReadMemoryByAddress(15, 4).SendStatus}");

            // 7. ECU state control
            using (var control = new SimulatedStateControl
            {
                Ecu = ecu,
                SessionServices = new List<string> { "DefaultSession", "ExtendedSession" },
                ResetServices = new List<string> { "HardReset" },
                SecurityLevels = new List<SecurityLevelData> { new SecurityLevelData { securityLevel = 1 } }
            })
            {
                Console.WriteLine($"State control of {control.GetEcuId()}: functional {control.IsFunctional()}");
                control.SetSession(control.GetSessionServices()[1]);
                Console.WriteLine($"SetSession: {control.CurrentSession}");
                // The calls run left to right: level 1 gives Success, level 1 again gives
                // EcuAlreadyUnlocked, and level 5, which is not in the list, gives
                // InvalidSecurityLevel.
                Console.WriteLine($"UnlockEcuSync(1): {control.UnlockEcuSync(1, "")}, again: {control.UnlockEcuSync(1, "")}, level 5: {control.UnlockEcuSync(5, "")}");
                // The reset clears the session, so CurrentSession falls back to the first entry,
                // DefaultSession. It also clears the unlocked level, which is why the asynchronous
                // unlock of level 1 below succeeds again.
                control.SetEcuReset(control.GetEcuResetServices()[0]);
                Console.WriteLine($"SetEcuReset: {control.CurrentSession}");
                control.UnlockEcuAsync(control.GetSecurityLevelList()[0].securityLevel, "");
                while (!control.IsUnlockEcuAsyncFinished())
                {
                    provider.Wait(1);
                }

                Console.WriteLine($"UnlockEcuAsync(1): {control.GetUnlockEcuAsyncResult()}");
                control.EnableNormalComm(false);
                control.EnableDtcSettings(false);
                Console.WriteLine($"Comm and DTC settings off: enable {control.IsEnableNormalCommAvailable()}/{control.IsEnableDtcSettingsAvailable()}, disable {control.IsDisableNormalCommAvailable()}/{control.IsDisableDtcSettingsAvailable()}, return {control.IsReturnToNormalModeAvailable()}");
                control.ReturnToNormalMode();
                Console.WriteLine($"ReturnToNormalMode: {control.CurrentSession}, comm {control.NormalComm}, DTC settings {control.DtcSettings}");
            }
        }
    }
}
