/*
 * Buffers pushed JSON text in one in-memory stream and returns it as a list of deserialized T
 * values, with each pop resuming where the last one stopped. JsonPush appends at the end of the
 * stream and JsonPop parses from streamPosition. Both hold an AutoResetEvent created signaled, so
 * only one of them touches the stream at a time. The fields are static, so all callers using the
 * same T share one buffer and one read offset. After a parse error, JsonPop either leaves the
 * offset on a '{' for a later pop to retry or scans forward to the next '{' and resumes there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using System.Threading;
using System.Text;

namespace JsonParse
{
    public class JsonParse<T>
    {
        /// <summary>
        /// Used as the writer and reader buffer size, and as the consumed-byte threshold past which
        /// a fully read stream is replaced.
        /// </summary>
        private const int FileSize = 100000000;
        private static MemoryStream fileStream = new MemoryStream();
        private static StreamWriter outerstr = new StreamWriter(fileStream, Encoding.UTF8, FileSize);
		private static StreamReader inerstr = new StreamReader(fileStream, Encoding.UTF8, true, FileSize);
		/// <summary>
		/// Byte offset of the first unparsed character; everything before it was returned by an
		/// earlier pop.
		/// </summary>
		private static int streamPosition = 0;
        /// <summary>
        /// Counts consecutive pops that failed on a '{'; any successfully read value resets it.
        /// </summary>
        private static int isError = 0;
        private static AutoResetEvent jsonEvent = new AutoResetEvent(true);
        public void JsonPush(string cmd)
        {
            Console.WriteLine(cmd);
            jsonEvent.WaitOne();
            // JsonPop moves Position to its read offset, so the writer must be sent back to the
            // end before appending.
            fileStream.Position = fileStream.Length;
            outerstr.Write(cmd);
            outerstr.Flush();
            jsonEvent.Set();
        }

        public IList<T> JsonPop()
        {
            jsonEvent.WaitOne();
            IList<T> list = new List<T>();
            fileStream.Position = streamPosition;
            // Position changes under the reader, so a new StreamReader is built to start reading
            // at streamPosition.
            inerstr = new StreamReader(fileStream, true);
            JsonTextReader jsonReader = new JsonTextReader(inerstr);
            // Lets one reader walk several top-level JSON values pushed back to back.
            jsonReader.SupportMultipleContent = true;
            int linePosition = 0;
            while (true)
            {
                try
                {
                    if (!jsonReader.Read())
                    {
                        break;
                    }
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.DefaultValueHandling = DefaultValueHandling.Ignore;
                    T result = serializer.Deserialize<T>(jsonReader);
                    list.Add(result);
                    // The consumed offset, in bytes, is added to streamPosition later.
                    linePosition = ByteOffset(jsonReader.LineNumber, jsonReader.LinePosition);
                    isError = 0;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    Console.WriteLine("JsonParse error.");
                    Console.WriteLine(streamPosition+"***"+linePosition+"**"+outerstr.BaseStream.Length);
                    try{
                    byte[] s = new byte[1];
                    Stream instr=inerstr.BaseStream;
                    // Reads the byte just past the last value read in this pop, or the byte at
                    // streamPosition if none was read.
                    instr.Seek(streamPosition + linePosition, SeekOrigin.Begin);
                    instr.Read(s, 0, 1);
                    long count=fileStream.Length-streamPosition;
                    // 123 is the byte for '{'. The value starting there is left in place for a
                    // later pop to retry, until ten such failures in a row make the loop skip it.
                    if (s[0] == 123)
                    {
                        // Trace: failures one to ten each raise isError and stop; the eleventh
                        // finds it at 10 and skips ahead.
                        if (isError == 10)
                        {
                            linePosition ++;
                            while (linePosition < count)
                            {
                                instr.Read(s, 0, 1);
                                if (s[0] == 123)
                                {
                                    isError = 0;
                                    break;
                                }
                                linePosition++;
                            }
                            // If no '{' is found before the last five bytes, the loop ends and the
                            // scanned bytes are consumed by the addition after it.
                            if (linePosition > count-5)
                            {
                                break;
                            }
                            streamPosition += linePosition;
                            linePosition = 0;
                            fileStream.Position = streamPosition;
                            inerstr = new StreamReader(fileStream, true);
                            jsonReader = new JsonTextReader(inerstr);
                            jsonReader.SupportMultipleContent = true;
                            continue;
                        }
                        isError++;
                        break;
                    }
                    // Not at a '{': step past the failing byte and scan one byte at a time for the
                    // next '{' to restart parsing there.
                    linePosition++;
                    while (linePosition < count)
                        {
                            instr.Read(s, 0, 1);
                            if (s[0] == 123)
                                {
                                    isError = 0;
                                    break;
                                }
                            linePosition++;
                        }
                    if (linePosition > count - 5)
                        {
                            break;
                        }
                    streamPosition += linePosition;
                    linePosition = 0;
                    fileStream.Position = streamPosition;
                    inerstr = new StreamReader(fileStream, true);
                    jsonReader = new JsonTextReader(inerstr);
                    jsonReader.SupportMultipleContent = true;
                    continue;
                }
                catch(Exception){
                        // If recovery itself throws, all buffered text is dropped and every offset
                        // restarts at zero.
                        fileStream = new MemoryStream();
                        outerstr = new StreamWriter(fileStream);
						inerstr = new StreamReader(fileStream, true);
						streamPosition = 0;
						linePosition = 0;
						break;
                    }
                }
            }
            // Commits what this pop consumed or skipped; after the retry break, linePosition
            // points at the '{', so that object is read again next time.
            streamPosition += linePosition;
            // Memory is reclaimed only when more than FileSize bytes were consumed and nothing
            // unread remains.
            if (streamPosition > FileSize && streamPosition == fileStream.Length)
            {
                fileStream = new MemoryStream();
                outerstr = new StreamWriter(fileStream);
				inerstr = new StreamReader(fileStream, true);
				streamPosition = 0;
            }
            jsonEvent.Set();
            return list;
        }

        /// <summary>
        /// Bytes from streamPosition up to the reader's line and column (counted in characters,
        /// after a byte-order mark that the reader skips).
        /// </summary>
        private static int ByteOffset(int lineNumber, int column)
        {
            string text = Encoding.UTF8.GetString(fileStream.GetBuffer(), streamPosition, (int)fileStream.Length - streamPosition);
            int index = text.Length > 0 && text[0] == '\uFEFF' ? 1 : 0;
            for (int line = 1; line < lineNumber; line++)
            {
                index = text.IndexOfAny(new[] { '\r', '\n' }, index) + 1;
                if (text[index - 1] == '\r' && index < text.Length && text[index] == '\n') index++;
            }
            return Encoding.UTF8.GetByteCount(text.Substring(0, index + column));
        }
    }
}
