using System;
using System.Text;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace VelroVel.Service
{
    internal class EscPosUtility
	{
		/// <summary>
		/// Prepara l'immagine indicata in input per la sua stampa con stampante "Epson ESC/POS"
		/// </summary>
		/// <param name="bmpFileName"></param>
		/// <returns></returns>
		public BitmapData GetBitmapData(string bmpFileName, double multiplier)
		{
			using (var bitmap = (Bitmap)Image.FromFile(bmpFileName))
			{

				var threshold = 127;
				var index = 0;

                //Changing img width to fit the multiplier
                double _Multiplier = multiplier / bitmap.Width;
                int _heig = (int)(bitmap.Height * _Multiplier);
                int _wdt = (int)(bitmap.Width * _Multiplier);
                
				var dimensions = _wdt * _heig;
				var dots = new BitArray(dimensions);

				for (var y = 0; y < _heig; y++)
				{
                    for (var x = 0; x < _wdt; x++)
					{
                        var _x = (int)(x / _Multiplier);
                        var _y = (int)(y / _Multiplier);
                        var color = bitmap.GetPixel(_x, _y);
						var luminance = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
						dots[index] = (luminance < threshold);
						index++;
					}
				}

				return new BitmapData()
				{
					Dots = dots,
					Height = (int)(bitmap.Height * _Multiplier),
					Width = (int)(bitmap.Width * _Multiplier)
				};
			}
		}

		/// <summary>
		/// Converte un file immagine (bmp) in array di bytes da inviare ad una stampante Epson ESC/POS
		/// </summary>
		/// <param name="pathImage"></param>
		/// <returns></returns>
		public byte[] GetEscPosBmpBytes(string pathImage, double multiplier)
		{
            if (!File.Exists(pathImage))
                throw new Exception("Immagine non trovata: " +pathImage);

            var data = GetBitmapData(pathImage, multiplier);
			var dots = data.Dots;
			var width = BitConverter.GetBytes(data.Width);

			var offset = 0;
			var stream = new MemoryStream();
			var bw = new BinaryWriter(stream);

			bw.Write((char)0x1B);
			bw.Write('@');

			bw.Write((char)0x1B);
			bw.Write('3');
			bw.Write((byte)24);

			while (offset < data.Height)
			{
				bw.Write((char)0x1B);
				bw.Write('*');         // bit-image mode
				bw.Write((byte)33);    // 24-dot double-density
				bw.Write(width[0]);  // width low byte
				bw.Write(width[1]); // width high byte

				for (var x = 0; x < data.Width; ++x)
				{
					for (var k = 0; k < 3; ++k)
					{
						byte slice = 0;
						for (var b = 0; b < 8; ++b)
						{
							var y = (((offset / 8) + k) * 8) + b;
							var i = (y * data.Width) + x;
							var v = false;
							if (i < dots.Length)
							{
								v = dots[i];
							}
							slice |= (byte)((v ? 1 : 0) << (7 - b));
						}

						bw.Write(slice);
					}
				}
				offset += 24;
				bw.Write('\n');
			}

			// Restore the line spacing to the default of 30 dots.
			bw.Write((char)0x1B);
			bw.Write('3');
			bw.Write((byte)30);

			bw.Flush();

			return stream.ToArray();
		}

        /// <summary>
        /// Metodo storico per stampare file creati in precedenza in formato ascii
        /// </summary>
        /// <param name="file"></param>
        /// <param name="ipPrinter"></param>
        /// <param name="portPrinter"></param>
        /// <returns></returns>
        public bool PrintOnEscPosFromCommandFile(string file, string ipPrinter, int portPrinter = 9100)
        {
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            if (ipPrinter == null)
            {
                throw new ArgumentNullException(nameof(ipPrinter));
            }

            if (portPrinter <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(portPrinter));
            }

            //Connessione alla stampante device
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
            {
                NoDelay = true
            };
            var endpoint = new IPEndPoint(IPAddress.Parse(ipPrinter), portPrinter);
            socket.Connect(endpoint);

            var binString = File.ReadAllBytes(file);
            socket.Send(binString);
            socket.Close();
            return true;
        }

		/// <summary>
		/// Metodo usato per stampare concretamente l'immagine su stampante Epson ESC/POS
		/// </summary>
		/// <param name="file"></param>
		/// <param name="ipPrinter">L'indirizzo IP della stampante.</param>
		/// <param name="portPrinter"></param>
		/// <returns></returns>
		public bool PrintOnEscPosFromBmp(string file, string ipPrinter, int portPrinter = 9100, double multiplier = 370)
		{
			return PrintOnEscPosFromBmpAndExtraText(file, "", "", "", "", "", "", ipPrinter, portPrinter, multiplier);
		}

        /// <summary>
        /// Metodo usato per stampare concretamente l'immagine su stampante Epson ESC/POS
        /// </summary>
        /// <param name="file"></param>
        /// <param name="ipPrinter">L'indirizzo IP della stampante.</param>
        /// <param name="portPrinter"></param>
        /// <returns></returns>
        public bool PrintOnEscPosFromBmpAndLines(string file, string headerLine1, string headerLine2, string headerLine3, string bottomLine1, string bottomLine2, string bottomLine3, string ipPrinter, int portPrinter = 9100, double multiplier = 370)
        {
            return PrintOnEscPosFromBmpAndExtraText(file, headerLine1, headerLine2, headerLine3, bottomLine1, bottomLine2, bottomLine3, ipPrinter, portPrinter, multiplier);
        }

		/// <summary>
		/// Metodo generico per aggiungere del testo compreso quello del Codice Bar allo scontrino di stampa
		/// </summary>
		/// <param name="file"></param>
		/// <param name="headerLine1">La prima riga in intestazione</param>
        /// <param name="headerLine2">La seconda riga in intestazione</param>
        /// <param name="headerLine3">La terza riga in intestazione</param>
        /// <param name="bottomLine1">La prima riga subito dopo il qr code</param>
        /// <param name="bottomLine2">La seconda riga subito dopo il qr code</param>
        /// <param name="bottomLine3">La terza riga subito dopo il qr code</param>
        /// <param name="ipPrinter"></param>
		/// <param name="portPrinter"></param>
		/// <returns></returns>
		private bool PrintOnEscPosFromBmpAndExtraText(string file, string headerLine1, string headerLine2, string headerLine3, string bottomLine1, string bottomLine2, string bottomLine3, string ipPrinter, int portPrinter = 9100, double multiplier = 370)
		{
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            if (ipPrinter == null)
            {
                throw new ArgumentNullException(nameof(ipPrinter));
            }

            if (portPrinter <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(portPrinter));
            }

            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.NoDelay = true;

            var endpoint = new IPEndPoint(IPAddress.Parse(ipPrinter), portPrinter);

            //Connessione
            socket.Connect(endpoint);

            if (!string.IsNullOrEmpty(headerLine1) || !string.IsNullOrEmpty(headerLine2) || !string.IsNullOrEmpty(headerLine3) || !string.IsNullOrEmpty(bottomLine1) || !string.IsNullOrEmpty(bottomLine2) ||!string.IsNullOrEmpty(bottomLine3))
				// Inizializzo la stampante
				socket.Send(Encoding.ASCII.GetBytes("\x1B@"));

            //Scrivo l'intestazione e la metto in grassetto
            if (!string.IsNullOrEmpty(headerLine1) || !string.IsNullOrEmpty(headerLine2) || !string.IsNullOrEmpty(headerLine3))
            {
                StringBuilder trailingTextInfo = new StringBuilder();
                trailingTextInfo.Append("\u001Ba\u0001");//Centrato a inizio riga
                trailingTextInfo.Append("\u001BE\u0001");//Imposta grassetto ON

                if (!string.IsNullOrEmpty(headerLine1))
                    trailingTextInfo.Append(headerLine1 + "\n");

                trailingTextInfo.Append("\u001BE\0");//Imposta grassetto OFF

                if (!string.IsNullOrEmpty(headerLine2))
                    trailingTextInfo.Append(headerLine2 + "\n");
                if (!string.IsNullOrEmpty(headerLine3))
                    trailingTextInfo.Append(headerLine3 + "\n");

                socket.Send(Encoding.ASCII.GetBytes(trailingTextInfo.ToString()));
            }

			var command = GetEscPosBmpBytes(file, multiplier);
			socket.Send(command);

            //Non stampo la riga se non ci sono dati
            if (!string.IsNullOrEmpty(bottomLine1) || !string.IsNullOrEmpty(bottomLine2) || !string.IsNullOrEmpty(bottomLine3))
            {
                //Scrivo le righe al di sotto del QR Code (barcode)
                StringBuilder trailingTextInfo = new StringBuilder();
                trailingTextInfo.Append("\u001Ba\u0001");//Centrato a inizio riga
                trailingTextInfo.Append("\u001BE\u0001");//Imposta grassetto ON

                if (!string.IsNullOrEmpty(bottomLine1))
                    trailingTextInfo.Append(bottomLine1 + "\n");

                trailingTextInfo.Append("\u001BE\0");//Imposta grassetto OFF

                if (!string.IsNullOrEmpty(bottomLine2))
                    trailingTextInfo.Append(bottomLine2 + "\n");
                if (!string.IsNullOrEmpty(bottomLine3))
                    trailingTextInfo.Append(bottomLine3 + "\n");

                //Spazio in fondo
                trailingTextInfo.Append(" \n \n");

                socket.Send(Encoding.ASCII.GetBytes(trailingTextInfo.ToString()));
            }

            //Do un po di respiro
            socket.Send(Encoding.ASCII.GetBytes(" \n \n \n \n \n \n"));

            // Taglio il documento
            char[] values = (Convert.ToChar(29) + "V" + Convert.ToChar(65) + Convert.ToChar(0)).ToCharArray();
            var bin = Encoding.ASCII.GetBytes(values);
            socket.Send(bin);

            // Chiudo la connessione
			socket.Close();

			return true;
		}

		public class BitmapData
		{
			public BitArray Dots { get; set; }

			public int Height { get; set; }

			public int Width { get; set; }
		}
	}
}
