/*
 * Emulates the slaves in slaves on one serial line: it parses request frames character by
 * character, answers the matching slave, and each second gives auto-simulated inputs new random
 * values. serialPort_DataReceived feeds each chunk through a stage machine whose partial fields
 * persist between calls, because a frame may arrive in several chunks. A frame ends only on a
 * carriage return after a checksum that is XX or matches the frame; then respondSpabusRequest
 * builds and writes the reply and resetRequestProcessingVariables returns the parser to stage 0.
 * The character timer discards a half-read frame after charTimeout ms of silence.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.IO.Ports;

namespace SerialTunnel
{
	/// <summary>
	/// Summary description for SpabusSlaveDriver.
	/// </summary>
	public class SpabusSlaveDriver
	{ 
		/// <summary>
		/// SpabusSlave objects; addSlave keeps their Ids distinct, and a request is answered by the
		/// one whose Id equals the parsed slave number.
		/// </summary>
		public ArrayList slaves;
		public SerialPort serialPort;
		/// <summary>
		/// When true, every received chunk is written back to the port after it has been parsed.
		/// </summary>
		public bool echoEnabled;
		/// <summary>
		/// Milliseconds of silence allowed inside an open frame before timeOut discards it.
		/// </summary>
		public int charTimeout = 5000;

		public char[] buffer = new char[128];

		private Timer autoSimTimer, charTimeoutTimer;
		private Random autoSimRandomValuesGenerator;
		/// <summary>
		/// Text of earlier chunks received while a frame was open; stage 10 joins it with the
		/// current chunk to recover the frame for the checksum.
		/// </summary>
		private string requestString;
		/// <summary>
		/// One instance is reused for every frame; each accepted frame overwrites its slave,
		/// message type, channels, data type and data range, and a reset clears only dataItems.
		/// </summary>
		private SpabusRequest spabusRequest;
		/// <summary>
		/// Parser stage: 0 waits for '&gt;', 1 reads the slave number, 2 the message type after a
		/// three-digit slave number, 3 the first channel, 4 the last channel, 5 the data type after
		/// a three-digit last channel, 6 the first data address, 7 the last one, 8 write items, 9
		/// the checksum and 10 the closing carriage return.
		/// </summary>
		private int requestStage;
		/// <summary>
		/// Each count tracks the characters in its matching string below and caps the digits: three
		/// for slave and channels, six for data addresses, two for the checksum; write items have
		/// no cap.
		/// </summary>
		private int slaveNumberCharsCount;
		private int firstChannelCharsCount;
		private int lastChannelCharsCount;
		private int firstDataCharsCount;
		private int lastDataCharsCount;
		private int dataItemCharsCount;
		private int checksumCharsCount;
		private string slaveNumber;
		private string firstChannel;
		private string lastChannel;
		private string firstData;
		private string lastData;
		private string dataItem;
		private string checksum;
		private SerialDataReceivedEventHandler serialDataReceivedEventHandler;

		//eventHandlers
		public event DataReceivedEventHandler DataReceived;
		public event DataTransmittedEventHandler DataTransmitted;

		public SpabusSlaveDriver()
		{
			this.slaves = new ArrayList();
			// Placeholder values; parsing overwrites them before any reply is built.
			this.spabusRequest = new SpabusRequest(0u, 'R', 0u, 0u, 'I', 0, 0, new object[0]);
			
			// 9600 baud, even parity, 7 data bits and one stop bit on the first port name
			// reported; with no ports the [0] index throws, and this constructor does not open the
			// port.
			this.serialPort = new SerialPort(SerialPort.GetPortNames()[0], 9600, Parity.Even, 7, StopBits.One);
			this.serialDataReceivedEventHandler = new SerialDataReceivedEventHandler(this.serialPort_DataReceived);
			this.serialPort.DataReceived += this.serialDataReceivedEventHandler;
			
			this.autoSimRandomValuesGenerator = new Random();
			// autoSim runs at once and then every 1000 ms; it does not read the state argument.
			this.autoSimTimer = new Timer(new TimerCallback(autoSim), this.slaves, 0, 1000);
			// Created without a due time, so it stays idle until serialPort_DataReceived arms it
			// mid-frame.
			this.charTimeoutTimer = new Timer(new TimerCallback(this.timeOut));
			this.requestString = "";

			this.slaveNumber = "";
			this.firstChannel = "";
			this.lastChannel = "";
			this.firstData = "";
			this.lastData = "";
			this.dataItem = "";
			this.checksum = "";

			// Reports the port's read timeout and buffer size through DataReceived as text.
			this.raiseDataReceivedEvent(new SerialDataEventArgs("serialPort.ReadTimeout: " + this.serialPort.ReadTimeout + ", serialPort.ReadBufferSize: " + this.serialPort.ReadBufferSize));
		}

		/// <summary>
		/// Timer callback on a thread-pool thread: discards any partial frame and disarms the timer
		/// until a later chunk leaves a frame open.
		/// </summary>
		private void timeOut(object dummy)
		{
			this.resetRequestProcessingVariables();
			this.charTimeoutTimer.Change(Timeout.Infinite, this.charTimeout);
			Console.WriteLine("TimeOut");
		}

		private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Disarms the timer first so it cannot discard the frame while this chunk is parsed.
			this.charTimeoutTimer.Change(Timeout.Infinite, Timeout.Infinite);
			// ReadExisting returns whatever is buffered, so one call may hold part of a frame, a
			// whole frame or several.
			String receivedData = this.serialPort.ReadExisting();
			this.raiseDataReceivedEvent(new SerialDataEventArgs(receivedData));

										
			for(int i = 0; i < receivedData.Length; i++)
			{
				switch(this.requestStage)
				{
					// Characters other than '>' are skipped; '>' starts a frame.
					case 0:
						if(receivedData[i] == '>')
						{
							this.requestStage = 1;
							Console.WriteLine("\nSTAGE 1: GET SLAVE NUMBER");
						}
						break;
					case 1:
						// The slave number needs at least one digit; 'R' or 'W' after one or two
						// digits ends it and sets the message type, skipping stage 2.
						if(this.slaveNumberCharsCount == 0)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.slaveNumber = this.slaveNumber + receivedData[i];
								this.slaveNumberCharsCount++;
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						else
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.slaveNumber = this.slaveNumber + receivedData[i];
								this.slaveNumberCharsCount++;

								// A third digit ends the number, so the next character must be the
								// message type. Example: '>012' gives slave 12 and stage 2.
								if(this.slaveNumberCharsCount == 3)
								{
									this.spabusRequest.slaveId = (uint)Convert.ToInt32(this.slaveNumber);
									this.requestStage = 2;
									Console.WriteLine("\nslave number = {0}\nSTAGE 2: GET MESSAGE TYPE", this.slaveNumber);
								}
							}
							else if(receivedData[i] == 'R' || receivedData[i] == 'W')
							{
								this.spabusRequest.slaveId = (uint)Convert.ToInt32(this.slaveNumber);
                                this.spabusRequest.messageType = receivedData[i];
								this.requestStage = 3;
								Console.WriteLine("\nSLAVE NUMBER = {0}\nMESSAGE TYPE = {1}\nSTAGE 3: GET CHANNEL NUMBER", this.slaveNumber, this.spabusRequest.messageType);
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						break;
					case 2:
						// Any character other than 'R' or 'W' resets silently.
						if(receivedData[i] == 'R' || receivedData[i] == 'W')
						{
                            this.spabusRequest.messageType = receivedData[i];
							Console.WriteLine("\nmessage type = {0}", this.spabusRequest.messageType);
							this.requestStage = 3;
						}
						else
						{
							this.resetRequestProcessingVariables();
						}
						break;
					case 3:
						// A data type letter before any channel digit means channel 0.
						if(this.firstChannelCharsCount == 0)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.firstChannel = this.firstChannel + receivedData[i];
								this.firstChannelCharsCount++;
							}
							else if(receivedData[i] == 'I' || receivedData[i] == 'O' || receivedData[i] == 'S' || receivedData[i] == 'V' || receivedData[i] == 'F')
							{
								this.spabusRequest.firstChannel = this.spabusRequest.lastChannel = 0u;
								this.spabusRequest.dataType = receivedData[i];
								this.requestStage = 6;
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						else if(this.firstChannelCharsCount < 3)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.firstChannel = this.firstChannel + receivedData[i];
								this.firstChannelCharsCount++;

								// A third digit stores the number at once; only '/' or a data type
								// letter may follow.
								if(this.firstChannelCharsCount == 3)
								{
									this.spabusRequest.firstChannel = (uint)Convert.ToInt32(this.firstChannel);									
								}
							}
							else if(receivedData[i] == '/')
							{
								this.spabusRequest.firstChannel = (uint)Convert.ToInt32(this.firstChannel);
								this.requestStage = 4;
							}
							else if(receivedData[i] == 'I' || receivedData[i] == 'O' || receivedData[i] == 'S' || receivedData[i] == 'V' || receivedData[i] == 'F')
							{
								// A single channel is stored as a range of one, with first and
								// last equal.
								this.spabusRequest.firstChannel = this.spabusRequest.lastChannel = (uint)Convert.ToInt32(this.firstChannel);
								this.spabusRequest.dataType = receivedData[i];
								this.requestStage = 6;
								Console.WriteLine("\nfirst channel={0}\ndata type={1}", this.spabusRequest.firstChannel, this.spabusRequest.dataType);								
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						else
						{
							if(receivedData[i] == '/')
							{
								// firstChannel was already stored when the third digit arrived.
								requestStage = 4;
							}
							else if(receivedData[i] == 'I' || receivedData[i] == 'O' || receivedData[i] == 'S' || receivedData[i] == 'V' || receivedData[i] == 'F')
							{
								this.spabusRequest.lastChannel = this.spabusRequest.firstChannel;
								this.spabusRequest.dataType = receivedData[i];
								this.requestStage = 6;
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						break;
					case 4:
						if(this.lastChannelCharsCount == 0)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.lastChannel = this.lastChannel + receivedData[i];
								this.lastChannelCharsCount++;
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						else
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.lastChannel = this.lastChannel + receivedData[i];
								this.lastChannelCharsCount++;

								// After three digits only a data type letter is accepted, in stage
								// 5.
								if(this.lastChannelCharsCount == 3)
								{
									this.spabusRequest.lastChannel = (uint)Convert.ToInt32(this.lastChannel);
									this.requestStage = 5;
								}
							}
							else if(receivedData[i] == 'I' || receivedData[i] == 'O' || receivedData[i] == 'S' || receivedData[i] == 'V' || receivedData[i] == 'F')
							{
								this.spabusRequest.lastChannel = (uint)Convert.ToInt32(this.lastChannel);
								this.spabusRequest.dataType = receivedData[i];
								this.requestStage = 6;
								Console.WriteLine("\nlast channel = {0}\ndata type = {1}\nSTAGE 6: GET FIRST DATA", this.spabusRequest.lastChannel, this.spabusRequest.dataType);
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						break;
					case 5:
						// Same letters as in stage 3; anything else resets silently.
						if(receivedData[i] == 'I' || receivedData[i] == 'O' || receivedData[i] == 'S' || receivedData[i] == 'V' || receivedData[i] == 'F')
						{
							this.spabusRequest.dataType = receivedData[i];
							this.requestStage = 6;
							Console.WriteLine("\ndata type = {0}\nSTAGE 5: GET FIRST DATA", this.spabusRequest.dataType);
						}
						else
						{
							this.resetRequestProcessingVariables();
						}
						break;
					case 6:
						// ':' with no address digits selects every point (AllData in both bounds);
						// a write then reads items in stage 8, while a read goes straight to the
						// checksum.
						if(this.firstDataCharsCount == 0)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.firstData = this.firstData + receivedData[i];
								this.firstDataCharsCount++;
							}
							else if(receivedData[i] == ':')
							{
								this.spabusRequest.firstData = this.spabusRequest.lastData = (int)SpabusRequest.DataRange.AllData;
								if(this.spabusRequest.messageType == 'W')
								{
									this.requestStage = 8;
								}
								else
								{
									this.requestStage = 9;
								}
								Console.WriteLine("\nfirst data=AllData");
							}
							else
							{
								this.resetRequestProcessingVariables();
							}
						}
						else if(this.firstDataCharsCount < 6)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.firstData = this.firstData + receivedData[i];
								this.firstDataCharsCount++;

								// Six digits store the address at once; only '/' or ':' may
								// follow.
								if(this.firstDataCharsCount == 6)
								{
									this.spabusRequest.firstData = Convert.ToInt32(this.firstData);
								}
							}
							else if(receivedData[i] == '/')
							{
								this.spabusRequest.firstData = Convert.ToInt32(this.firstData);
								this.requestStage = 7;
							}
							else if(receivedData[i] == ':')
							{
								// ':' after one address makes a range of one. Example: '5:' gives
								// firstData and lastData 5.
								this.spabusRequest.firstData = this.spabusRequest.lastData = Convert.ToInt32(this.firstData);
								if(this.spabusRequest.messageType == 'W')
								{
									this.requestStage = 8;
								}
								else
								{
									this.requestStage = 9;
								}
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						else
						{
							if(receivedData[i] == '/')
							{
								this.spabusRequest.firstData = Convert.ToInt32(this.firstData);
								this.requestStage = 7;
							}
							else if(receivedData[i] == ':')
							{
								this.spabusRequest.firstData = this.spabusRequest.lastData = Convert.ToInt32(this.firstData);
								if(this.spabusRequest.messageType == 'W')
								{
									this.requestStage = 8;
								}
								else
								{
									this.requestStage = 9;
								}
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}							
						}

						break;
					case 7:
						// The last address needs at least one digit and ends at ':', after at most
						// six digits.
						if(this.lastDataCharsCount == 0)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.lastData = this.lastData + receivedData[i];
								this.lastDataCharsCount++;
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						else if(this.lastDataCharsCount < 6)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.lastData = this.lastData + receivedData[i];
								this.lastDataCharsCount++;

								if(this.lastDataCharsCount == 6)
								{
									this.spabusRequest.lastData = Convert.ToInt32(this.lastData);
								}
							}
							else if(receivedData[i] == ':')
							{
								this.spabusRequest.lastData = Convert.ToInt32(this.lastData);
								if(this.spabusRequest.messageType == 'W')
								{
									this.requestStage = 8;
								}
								else
								{
									this.requestStage = 9;
								}
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						else
						{
							if(receivedData[i] == ':')
							{
								this.spabusRequest.lastData = Convert.ToInt32(this.lastData);
								if(this.spabusRequest.messageType == 'W')
								{
									this.requestStage = 8;
								}
								else
								{
									this.requestStage = 9;
								}
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						break;
					case 8:
						// Each item starts with a digit and may hold one '.'; '/' ends an item and
						// ':' ends the list.
						if(this.dataItemCharsCount == 0)
						{
							if(Char.IsDigit(receivedData[i]))
							{
								this.dataItem = this.dataItem + receivedData[i];
								this.dataItemCharsCount++;
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						else
						{
							if(Char.IsDigit(receivedData[i]) || receivedData[i] == '.')
							{
								if(receivedData[i] == '.')
								{
									// A second decimal point makes the item malformed; the
									// reset frame counts no character of it.
									if(this.dataItem.Contains("."))
									{
										Console.WriteLine("\ntrama mal formateada");
										resetRequestProcessingVariables();
										break;
									}
									else
									{
										this.dataItem += '.';
									}
								}
								else
								{
									dataItem += receivedData[i];
								}

								this.dataItemCharsCount++;
							}
							else if(receivedData[i] == '/')
							{
								// Items are parsed with the invariant culture, so '.' is the
								// decimal point whatever the machine's culture. Example: '12.5/3:'
								// adds 12.5 and 3.
								this.spabusRequest.dataItems.Add(Convert.ToDouble(this.dataItem, CultureInfo.InvariantCulture));
								// Counter and text restart for the next item, which again must
								// begin with a digit.
								this.dataItemCharsCount = 0;
								this.dataItem = "";
							}
							else if(receivedData[i] == ':')
							{
								this.spabusRequest.dataItems.Add(Convert.ToDouble(this.dataItem, CultureInfo.InvariantCulture));
								this.requestStage = 9;
							}
							else
							{
								Console.WriteLine("\ntrama mal formateada");
								this.resetRequestProcessingVariables();
							}
						}
						break;
					case 9:
						// aqui viene el checksum
						if((receivedData[i] >= '0' && receivedData[i] <= '9') || (receivedData[i] >= 'A' && receivedData[i] <= 'F') || receivedData[i] == 'X')
						{
							this.checksum = this.checksum + receivedData[i];
							this.checksumCharsCount++;

							if(this.checksumCharsCount == 2)
							{
								// 'XX' means no checksum; one 'X' mixed with a hex digit resets
								// the parser.
								if((checksum[0] == 'X' && checksum[1] != 'X') || (checksum[1] == 'X' && checksum[0] != 'X'))
								{
									this.resetRequestProcessingVariables();
								}
								else
								{
									this.requestStage = 10;
								}
							}
						}
						else
						{
							Console.WriteLine("\ntrama mal formateada");
							this.resetRequestProcessingVariables();
						}

						break;
					case 10:
						// aqui viene el caracter de retorno de carro de la trama. A checksum other
						// than XX must equal the one computed from '>' up to the last ':'.
						string frame = this.requestString + receivedData.Substring(0, i);
						// Keeps the text from the last '>' up to the last ':', dropping the two
						// checksum characters. Example: '>1RI:2E' becomes '>1RI:', whose XOR
						// checksum is 2E, so a following '\r' is accepted.
						frame = frame.Substring(frame.LastIndexOf('>'), frame.Length - 2 - frame.LastIndexOf('>'));
						// Any character other than '\r', or a wrong checksum, drops the frame
						// without a reply.
						if(receivedData[i] == '\r' && (this.checksum == "XX" || this.checksum == this.calculateCheckSum(frame)))
						{
							Console.WriteLine("\nTRAMA CORRECTA!!!");
							// The reply is written before the reset, while spabusRequest still
							// holds the frame and its write items.
							this.respondSpabusRequest();
							this.resetRequestProcessingVariables();
						}
						else
						{
							this.resetRequestProcessingVariables();
						}
						break;					
				}
			}

			// The echo goes out after parsing, so a reply produced by this chunk is written before
			// the chunk's echo.
			if(this.echoEnabled)
			{
				this.serialPort.Write(receivedData);
			}

			// Stage 0 means no frame is open; otherwise the whole chunk is kept for the checksum
			// and the timer is re-armed to fire charTimeout ms from now.
			if(this.requestStage > 0)
			{
				this.requestString = this.requestString + receivedData;
				this.charTimeoutTimer.Change(this.charTimeout, this.charTimeout);
			}
		}

		/// <summary>
		/// Sends one reply for each configured slave whose Id matches the request; slaves with no
		/// match get no answer. It runs on the serial thread while the lists may be edited, so it
		/// walks copies of them.
		/// </summary>
		private void respondSpabusRequest()
		{			
			foreach(SpabusSlave s in this.slaves.ToArray())
			{
				if(s.Id == this.spabusRequest.slaveId)
				{
					string messageToSend = "";
					// 'R' and 'W' share one path; the message type matters only once the addressed
					// points are known.
					switch(this.spabusRequest.messageType)
					{
							/***** read data message *****/
						case 'R':
							/****** write data message ******/
						case 'W':
							// A first channel above the last gets an 'N:5' reply with a computed
							// checksum.
							if(this.spabusRequest.firstChannel > this.spabusRequest.lastChannel)
							{
								messageToSend = "\n<" + s.Id + "N:5:" + this.calculateCheckSum("<" + s.Id + "N:5:") + "\r\n";
							}
							else if(this.spabusRequest.firstChannel != this.spabusRequest.lastChannel)
							{
								// A range of several channels gets an 'N:3' reply with checksum
								// XX.
								messageToSend = "\n<" + s.Id + "N:3:XX\r\n";
							}
							else
							{
								// Cleared when a channel with the requested number is found.
								bool channelMissing = true;
								// Only a request for a single channel reaches this search; the
								// first channel with the requested number answers.
								foreach(SpabusChannel c in s.channels.ToArray())
								{
									if(c.number == this.spabusRequest.firstChannel)
									{
										channelMissing = false;
										switch(this.spabusRequest.dataType)
										{
											case 'F':
												// 'F' returns a fixed identification text, whatever
												// the channel holds.
												messageToSend = "\n<" + s.Id + "D:Arthas v01:" + this.calculateCheckSum("<" + s.Id + "D:Arthas v01:") + "\r\n";
												break;
											default:
											/********* inputs, outputs, settings and variables *********/
												ArrayList points = c.inputs;
												// 'I' selects the inputs, which are also the
												// default.
												if(this.spabusRequest.dataType == 'O')
												{
													points = c.outputs;
												}
												else if(this.spabusRequest.dataType == 'S')
												{
													points = c.settings;
												}
												else if(this.spabusRequest.dataType == 'V')
												{
													points = c.variables;
												}
												// A channel with no points of the requested kind
												// gets 'N:6' with checksum XX.
												if(points.Count == 0)
												{
													messageToSend = "\n<" + s.Id + "N:6:XX\r\n";
													break;
												}

												bool notFound = false;
												// Every address in firstData..lastData must exist,
												// or the whole request is refused. AllData addresses
												// every point, in address order, as the add*Range
												// methods keep each list sorted.
												ArrayList addressed = points;
												if(this.spabusRequest.firstData != (int)SpabusRequest.DataRange.AllData)
												{
													addressed = new ArrayList();
													// Walks the requested addresses in order, collecting
													// the point for each. Example: firstData 3 and
													// lastData 5 collect points 3, 4 and 5; a missing 4
													// stops the walk and refuses the request.
													for(int adr = this.spabusRequest.firstData; adr <= this.spabusRequest.lastData; adr++)
													{
														bool addressMissing = true;
														foreach(IDataPoint point in points.ToArray())
														{			
															if(point.Address == adr)
															{
																addressMissing = false;
																addressed.Add(point);
																break;
															}
														}
														if(addressMissing)
														{						
															notFound = true;
															break;
														}
													}
												}
												if(notFound)
												{
													// A missing address is refused with an 'N:6' reply
													// carrying a computed checksum.
													messageToSend = "\n<" + s.Id + "N:6:" + this.calculateCheckSum("<" + s.Id + "N:6:") + "\r\n";
													break;
												}
												
												if(this.spabusRequest.messageType == 'W')
												{
													// The write items go, in order, into the addressed
													// points; the answer acknowledges them.
													for(int i = 0; i < addressed.Count && i < this.spabusRequest.dataItems.Count; i++)
													{
														((IDataPoint)addressed[i]).Value = (double)this.spabusRequest.dataItems[i];
													}
													// Surplus items are ignored and surplus points keep
													// their old values; the 'A' reply carries no data.
													messageToSend = "<" + s.Id + "A:";
												}
												else
												{
													// A read reply lists the values in address order,
													// separated by '/'.
													messageToSend = "<" + s.Id + "D:";
													for(int k = 0; k < addressed.Count; k++)
													{
														if(k > 0)
														{
															messageToSend += '/';
														}
														Input input = addressed[k] as Input;
														if(input != null)
														{
															// Builds a format with decPoints optional digits.
															// Example: decPoints 2 gives '0.##', so 3.14159
															// prints as 3.14 and 5 as 5.
															string decimals = "0.";
															for(int i = 0; i < input.decPoints; i++)
															{
																decimals += '#';
															}
															messageToSend += input.Value.ToString(decimals);
														}
														else
														{
															// Outputs, settings and variables have no
															// decimal places.
															messageToSend += ((IDataPoint)addressed[k]).Value.ToString();
														}
													}		
													messageToSend += ":";		
												}
												// The checksum covers the text from '<' to the final
												// ':'; the reply is framed by a leading '\n' and a
												// closing '\r\n'.
												messageToSend = "\n" + messageToSend + this.calculateCheckSum(messageToSend) + "\r\n";
												break;
										}
										break;
									}
								}
								if(channelMissing)
								{
									// No channel with the requested number gets 'N:6' with
									// checksum XX.
									messageToSend = "\n<" + s.Id + "N:6:XX\r\n";
								}
							}
							break;								
					}

					this.serialPort.Write(messageToSend);
					this.raiseDataTransmittedEvent(new SerialDataEventArgs(messageToSend));
				}
			}
		}

		/// <summary>
		/// XORs the low byte of every character and returns it as two uppercase hex digits.
		/// Example: '&gt;1RI:' gives 0x3E^0x31^0x52^0x49^0x3A = 0x2E, so '2E'. The message must not
		/// be empty, as message[0] is read.
		/// </summary>
		private string calculateCheckSum(string message)
		{
			byte checksum = (byte)message[0];
			for(int i = 1; i < message.Length; i++)
			{
				checksum ^= (byte)message[i];
			}
			string checkSum = checksum.ToString("X");
			// One hex digit is padded, so 0x0F gives '0F' rather than 'F'.
			if(checkSum.Length == 1)
			{
				checkSum = "0" + checkSum;
			}
			
			return checkSum;
		}

		/// <summary>
		/// Returns the parser to stage 0 and clears every partial field and the write items; the
		/// timer and the other fields of spabusRequest are left alone.
		/// </summary>
		private void resetRequestProcessingVariables()
		{
			this.requestStage = 0;			
			this.requestString = "";
			this.slaveNumber = "";
			this.slaveNumberCharsCount = 0;
			this.firstChannel = "";
			this.firstChannelCharsCount = 0;
			this.lastChannel = "";
			this.lastChannelCharsCount = 0;
			this.firstData = "";
			this.firstDataCharsCount = 0;
			this.lastData = "";
			this.lastDataCharsCount = 0;
			this.dataItem = "";
			this.dataItemCharsCount = 0;
			this.checksum = "";
			this.checksumCharsCount = 0;
			this.spabusRequest.dataItems.Clear();
		}

		/// <summary>
		/// Returns true and adds nothing when a slave with this Id exists; otherwise adds a slave
		/// with no channels and returns false.
		/// </summary>
		public bool addSlave(int newSlaveId)
		{
			foreach(SpabusSlave s in this.slaves)
			{
				if(newSlaveId == s.Id)
				{
					return true;
				}
			}
			this.slaves.Add(new SpabusSlave(newSlaveId));
			return false;
		}

		/// <summary>
		/// Runs on a thread-pool thread from the timer, concurrently with serial reads and with any
		/// edits to the lists, so it walks copies of them.
		/// </summary>
		public void autoSim(Object dummy)
		{
			foreach(SpabusSlave s in this.slaves.ToArray())
			{
				foreach(SpabusChannel c in s.channels.ToArray())
				{
					// Set when any input of this channel got a new value this tick.
					bool changed = false;
					foreach(Input i in c.inputs.ToArray())
					{
						if(i.autoSimEnabled)
						{
							// Each tick counts down; an input whose countdown reaches zero gets a
							// value and starts again from autoSimPeriod. Example: period 3 changes
							// the value every third second.
							i.autoSimCountdown--;
							if(i.autoSimCountdown <= 0)
							{
								// Uniform from minValue up to but not including maxValue; example:
								// min 0, max 100 and NextDouble 0.25 give 25. The setter raises
								// InputChanged.
								i.Value = this.autoSimRandomValuesGenerator.NextDouble() * (i.maxValue - i.minValue) + i.minValue;
								i.autoSimCountdown = i.autoSimPeriod;
								changed = true;
							}
						}
					}
					if(changed)
					{
						// One DataChanged per channel per tick, after all of its InputChanged
						// events.
						c.raiseDataChangedEvent(new EventArgs());
					}
				}
			}
		}
		

		// Delegate declaration.
		public delegate void DataReceivedEventHandler(object sender, SerialDataEventArgs e);
		public delegate void DataTransmittedEventHandler(object sender, SerialDataEventArgs e);
		
		/// <summary>
		/// Runs on the thread of its caller: the constructing thread, or the serial port's event
		/// thread for received chunks.
		/// </summary>
		protected virtual void raiseDataReceivedEvent(SerialDataEventArgs e)
		{
			// Copy to a temporary variable to be thread-safe.
			DataReceivedEventHandler dataReceivedEventHandler = DataReceived;
			if(dataReceivedEventHandler != null)
			{
				dataReceivedEventHandler(this, e);
			}
		}

		protected virtual void raiseDataTransmittedEvent(SerialDataEventArgs e)
		{
			// Copy to a temporary variable to be thread-safe.
			DataTransmittedEventHandler dataTransmittedEventHandler = DataTransmitted;
			if(dataTransmittedEventHandler != null)
			{
				dataTransmittedEventHandler(this, e);
			}
		}
	}
}
