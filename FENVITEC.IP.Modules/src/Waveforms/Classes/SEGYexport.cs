/*
 * Writes seismic traces to a binary file in a SEG-Y style layout. The file starts with a 3200-byte
 * textual header left all zero and a 400-byte binary header, followed, for each trace, by a
 * 240-byte trace header and its samples. Callers set the properties, call OpenFile, call the
 * public WriteData once per depth with up to thirteen sample arrays, then call CloseFile. A flag
 * makes the first WriteData after OpenFile emit both file headers. Each call then fills the shared
 * trace header buffer and writes one header and sample block per record. ByteOrder 1 byte-swaps
 * every stored field and sample relative to the machine. DataFormat 1 converts samples to IBM
 * floating point, and any other value writes IEEE floats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FENVITEC.IP.Modules.Waveforms.Classes
{
    public class SEGYexport
    {
        private String filename;
        /// <summary>
        /// Trace header buffer shared by every trace. WriteData zeroes it once per call and then
        /// rewrites only the trace number and receiver depth between records, so all other fields
        /// are the same for each trace written in that call.
        /// </summary>
        public byte[] header = new byte[240];
        public float[] y = new float[2048];

        //textual header
        private byte[] textual_file_header = new byte[3200];
        //binary header
        private byte[] binary_file_header = new byte[400];

        // file header write out
        private bool write_file_headers = true;

        private int dataFormat = 1; //1==ibm float, 5==ieee float
        public String FileName
        {
            set
            {
                filename = value;
            }
            get
            {
                return filename;
            }
        }
        public int DataFormat
        {
            set
            {
                dataFormat = value;
            }
            get
            {
                return dataFormat;
            }
        }
        /// <summary>
        /// Samples per trace. WriteData copies this many values from each input array, so every
        /// array it uses must hold at least this many or Array.Copy throws.
        /// </summary>
        private int numSamples;
        /// <summary>
        /// Number of traces written per WriteData call; record i takes its samples from argument
        /// yi.
        /// </summary>
        private int numRecs;
        private double farOffset;
        private double nearOffset; 
        /// <summary>
        /// Stored as a short, so only the integer part is written; for example, 250.7 is stored as
        /// 250.
        /// </summary>
        private double sampleRate;
        
        /// <summary>
        /// Written as an int at bytes 0 and 16 of each trace header.
        /// </summary>
        private int idpflg = 0;

        /// <summary>
        /// Stored as a short at binary header byte 12.
        /// </summary>
        private int numTracesPerEnsemble;

        private int byteOrder; //0 == the machine's order; 1 == reversed, big-endian on a little-endian machine

        public int ByteOrder { get => byteOrder; set => byteOrder = value; }
        /// <summary>
        /// Per-trace distances subtracted from the depth to get each receiver depth; a trace whose
        /// index has no entry falls back to a fixed spacing in WriteData.
        /// </summary>
        private List<double> recieverDistance = new List<double>();
        public List<double> RecieverDistance { get => recieverDistance; set => recieverDistance = value; }
        public int NumTracesPerEnsemble { get => numTracesPerEnsemble; set => numTracesPerEnsemble = value; }
        public int NumSamples
        {
            set
            {
                numSamples = value;
            }
            get
            {
                return numSamples;
            }
        }
        public int NumRecs
        {
            set
            {
                numRecs = value;
            }
            get
            {
                return numRecs;
            }
        }
        public double FarOffset
        {
            set
            {
                farOffset = value;
            }
            get
            {
                return farOffset;
            }
        }
        public double NearOffset
        {
            set
            {
                nearOffset = value;
            }
            get
            {
                return nearOffset;
            }
        }
        public double SampleRate
        {
            set
            {
                sampleRate = value;
            }
            get
            {
                return sampleRate;
            }
        }
        public int IDPFLG
        {
            set
            {
                idpflg = value;
            }
            get
            {
                return idpflg;
            }
        }
        /// <summary>
        /// Created by OpenFile and closed by CloseFile; all output goes through writer, which wraps
        /// this stream.
        /// </summary>
        private System.IO.FileStream datain;
        //data output
        private System.IO.BinaryWriter writer;

        // function to open data file
        public bool OpenFile()
        {
            // Create truncates an existing file, so no old tail bytes remain at the end.
            datain = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            if(datain != null)
            {
                writer = new System.IO.BinaryWriter( datain );
                // Re-arms the header flag so the first WriteData on this file writes the textual
                // and binary headers before any trace.
                write_file_headers = true;
                return true;
            }
            else
            {
                return false;
            }
        }
        public void CloseFile()
        {
            if(datain != null)
            {
                writer.Close();
                datain.Close();
                // With the flag cleared, the headers are written again only after a new OpenFile
                // sets it back to true.
                write_file_headers = false;
            }
        }
        /// <summary>
        /// OpenFile must be called first, since writer is only created there. Each record copies
        /// numSamples values from its matching yN argument into a reused buffer. It then stamps its
        /// trace number and receiver depth into the shared header and writes the header and samples
        /// back to back.
        /// </summary>
        public void WriteData( double depth, double depthUnits, float[] y0, float[] y1, float[] y2, float[] y3, 
                               float[] y4, float[] y5, float[] y6, float[] y7, float[] y8, float[] y9, float[] y10, float[] y11, float[] y12 )
        {
            // Writes the file headers only on the first call after OpenFile; later calls append
            // traces only.
            Write_File_Header_Info();

            // clear header info 
            for( int i = 0; i < header.Length; i++ )
                header[ i ] = 0;

            // write sequence number, tsn, usually set to 1
            int tmp = 1;
            // BitConverter yields bytes in the machine's order; StoreInfo swaps them when
            // ByteOrder is 1.
            StoreInfo(header, BitConverter.GetBytes( idpflg ), 0);
            StoreInfo(header, BitConverter.GetBytes( tmp ), 4);
            StoreInfo(header, BitConverter.GetBytes( tmp ), 8);
            StoreInfo( header, BitConverter.GetBytes( tmp ), 14 );
            StoreInfo( header, BitConverter.GetBytes( idpflg ), 16);

            // write depth 
            StoreInfo(header, BitConverter.GetBytes( (int)(depth*depthUnits) ), 48 );
            // The depth above is scaled by depthUnits and truncated to an int; for example, depth
            // 12.5 with depthUnits 100 gives 1250. depthUnits itself is truncated to a short here,
            // so 100 stays 100 but 0.5 becomes 0.
            StoreInfo(header, BitConverter.GetBytes( (short)depthUnits ), 68 );
            short sval = 1;
            StoreInfo(header, BitConverter.GetBytes( sval ), 70);
            // trace id written above (no specific trace id given) -- set to 1
            StoreInfo(header, BitConverter.GetBytes( sval ), 166);

            // XFNB trace data item number
            sval = 9;
            StoreInfo(header, BitConverter.GetBytes( sval ), 28 );

            // TDA trace data format number for IP2014 = 9
            sval = 1;
            StoreInfo(header, BitConverter.GetBytes( sval ), 30 );

            //write out shotpoint no, here we change it to be ensemble no 
            StoreInfo(header, BitConverter.GetBytes( sval ), 32 );  //numSP
            // sval is still 1 here, so bytes 30, 32 and 34 all hold 1.
            StoreInfo(header, BitConverter.GetBytes( sval ), 34 ); 
            // write out numSamples and sampleRate
            StoreInfo(header, BitConverter.GetBytes( ((short) numSamples) ), 114 );
            // Both values are truncated to 16 bits, so a sample count above 32767 wraps to a
            // negative number.
            StoreInfo(header, BitConverter.GetBytes( ((short) sampleRate) ), 116 );

            // write out vertical sum code
            sval = 1;
            StoreInfo(header, BitConverter.GetBytes( sval ), 124 );

            // One buffer serves every trace; each Array.Copy overwrites all numSamples of its
            // values.
            float[] trace = new float[ numSamples ];
            double dval;

            for( int i = 0; i < numRecs; i++ ) // loop over each "trace"
            {
                // Picks the input array by record index, so trace 0 comes from y0, trace 1 from y1
                // and so on up to y12.
                switch( i )
                {
                    case 0:
                    {
                        Array.Copy( y0, trace, numSamples );
                        break;
                    }
                    case 1:
                    {
                        Array.Copy( y1, trace, numSamples );
                        break;
                    }
                    case 2:
                    {
                        Array.Copy( y2, trace, numSamples );
                        break;
                    }
                    case 3:
                    {
                        Array.Copy( y3, trace, numSamples );
                        break;
                    }
                    case 4:
                    {
                        Array.Copy( y4, trace, numSamples );
                        break;
                    }
                    case 5:
                    {
                        Array.Copy( y5, trace, numSamples );
                        break;
                    }
                    case 6:
                    {
                        Array.Copy( y6, trace, numSamples );
                        break;
                    }
                    case 7:
                    {
                        Array.Copy( y7, trace, numSamples );
                        break;
                    }
                    case 8:
                    {
                        Array.Copy( y8, trace, numSamples );
                        break;
                    }
                    case 9:
                    {
                        Array.Copy( y9, trace, numSamples );
                        break;
                    }
                    case 10:
                    {
                        Array.Copy( y10, trace, numSamples );
                        break;
                    }
                    case 11:
                    {
                        Array.Copy( y11, trace, numSamples );
                        break;
                    }
                    case 12:
                    {
                        Array.Copy( y12, trace, numSamples );
                        break;
                    }
                }
                // Trace numbers within the ensemble count from 1, so record 0 is written as 1.
                tmp = i + 1;
                StoreInfo(header, BitConverter.GetBytes( tmp ), 12 ); // tr seq no within ensemble --$trace no

                // Uses the supplied distance when one exists for this trace. Otherwise receivers
                // start 9.0 below the depth and rise by 0.5 per trace. For example, depth 12.5,
                // trace 2 and no distances give 12.5 - 9.0 + 1.0 = 4.5, stored as 450 with
                // depthUnits 100.
                if( i < recieverDistance.Count )
                    dval = depth - recieverDistance[ i ];
                else
                    dval = depth - 9.0 + i * 0.5;
                StoreInfo(header, BitConverter.GetBytes( (int)( dval * depthUnits) ), 40 ); // receiver depth

                // Header first, so each trace's 240 header bytes are immediately followed by its 4
                // * numSamples data bytes.
                WriteHeader();
                WriteData( trace );

            } // end for loop over number of "traces"

        }

        // copies fromArray into toArray starting at toIndex
        private void StoreInfo(byte[] toArray, byte[] fromArray, int toIndex )
        {
            // Reverses the passed array in place before copying; each caller passes a fresh
            // BitConverter result, so nothing shared is altered. toArray must have room for
            // fromArray.Length bytes from toIndex, or the copy throws.
            if( byteOrder == 1 )
                Array.Reverse( fromArray );

            for( int i = 0; i < fromArray.Length; i++ )
                toArray[ toIndex + i ] = fromArray[ i ];
        }
        
        // Initialize Binary Header
        private void InitBinaryHeader()
        {
            // sequence number of the binary header, 0 = big endian
            int tmp = 0;
            // Runs after the arrays are zeroed, so every byte not set here stays 0. Values are
            // read from the properties at the first WriteData, so later property changes on the
            // same file don't reach this header.
            StoreInfo( binary_file_header, BitConverter.GetBytes( tmp ), 0 );
            // calling job number
            tmp = 1;
            StoreInfo( binary_file_header, BitConverter.GetBytes( tmp ), 4 );
            StoreInfo( binary_file_header, BitConverter.GetBytes( tmp ), 8);

            StoreInfo( binary_file_header, BitConverter.GetBytes( (short) numTracesPerEnsemble ), 12 );
            StoreInfo( binary_file_header, BitConverter.GetBytes( (short) sampleRate ), 16);
            StoreInfo( binary_file_header, BitConverter.GetBytes( (short) numSamples ), 20);

            short stmp = (short) dataFormat;
            // DataFormat is stored as given, while the sample writer only tells 1 apart from every
            // other value.
            StoreInfo( binary_file_header, BitConverter.GetBytes( stmp ), 24);
            stmp = 2;
            StoreInfo( binary_file_header, BitConverter.GetBytes( stmp ), 54);
            
        }

        // Write file headers
        private void Write_File_Header_Info()
        {
            if( write_file_headers == true ) // first pass and function called
            {
               for( int i = 0; i < textual_file_header.Length; i++ )
                   textual_file_header[ i ] = 0;
               
              
               for( int i = 0; i < binary_file_header.Length; i++ )
                   binary_file_header[ i ] = 0;
              
               // The textual header is written before the binary header, so the file holds 3200
               // zero bytes and then 400 binary header bytes, and the first trace starts at byte
               // 3600.
               WriteTextualHeader();
               InitBinaryHeader();
               WriteBinaryHeader();
               
               write_file_headers = false;
            }
        } 
        // Write Textual Header to file
        private void WriteTextualHeader()
        {        
            writer.Write( textual_file_header, 0, textual_file_header.Length );                      
        }
        
        // Write Binary Header to file
        private void WriteBinaryHeader()
        {
           writer.Write( binary_file_header, 0, binary_file_header.Length );        
        }
        
        // write header to file
        private void WriteHeader()
        {
            writer.Write( header, 0, header.Length );
        }
        
        // write y values out to file
        private void WriteData( float[] fp )
        {
            // Every path produces 4 bytes per sample; for example, 1024 samples give a 4096-byte
            // block.
            byte[] tran = null;
            int i,j;

            // Each sample becomes a 32-bit IBM word and then gets the same swap StoreInfo applies.
            // Any other DataFormat writes IEEE floats changed only by that swap.
            if( dataFormat == 1 ) // convert from float to ibm
            {
                tran = new byte[ fp.Length * 4 ];
                j = 0;
                for( i = 0; i < fp.Length; i++ )
                {
                    byte[] byt = BitConverter.GetBytes( float2ibm( fp[ i ] ) );
                    if( byteOrder == 1 )
                        Array.Reverse( byt );

                    Buffer.BlockCopy( byt, 0, tran, j, byt.Length );
                    j += byt.Length;
                }
            }
            else
            {
                tran = new byte[ fp.Length * 4 ];

                if( byteOrder == 1 ) // convert from little to big endian
                {
                  j = 0;
                  for( i = 0; i < fp.Length; i++ )
                  {
                    byte[] byt = BitConverter.GetBytes( fp[ i ] );
                    Array.Reverse( byt );
                    Buffer.BlockCopy( byt, 0, tran, j, byt.Length );
                    j += byt.Length;
                  }
                }
                else
                {
                    // With no swap, the float array's memory is copied as is, so bytes come out in
                    // the machine's order.
                    Buffer.BlockCopy( fp, 0, tran, 0, tran.Length );
                           
                }
                
            }
            
            writer.Write( tran, 0, tran.Length );
                        
        }
        
        //IBM conversion
        
        private int float2ibm( float from )
        {
            // Rebuilds the IEEE bit pattern by taking bytes 0 to 3 as least to most significant,
            // which matches BitConverter's output on a little-endian machine.
            byte[] bytes = System.BitConverter.GetBytes( from );
            int fp = bytes[ 3 ] << 24 | bytes[ 2 ] << 16 | bytes[ 1 ] << 8 | bytes[ 0 ];
            int fconv, fmant;

            // Positive zero maps to an all-zero IBM word.
            if( fp == 0 ) 
                return( 0 ); 
        
            // Restores the implicit leading 1 to give a 24-bit fraction. Subtracting 126 from the
            // exponent treats the value as a fraction in [0.5, 1) times 2^fmant. For example, 1.0f
            // (0x3F800000) gives fconv 0x800000 and fmant 1.
            fconv = fp & 0x7fffff | 0x800000;
            fmant = ( ( fp & 0x7f800000 ) >> 23 ) - 126;
            // IBM exponents count powers of 16, so fmant is raised to a multiple of 4 and the
            // fraction shifts right once per step, dropping up to 3 low bits. For 1.0f, fmant goes
            // from 1 to 4 and fconv becomes 0x100000.
            while( ( fmant & 0x3 ) != 0 ) 
            {
                fmant++; 
                fconv >>= 1;
            }
        
            // Packs the sign bit, then fmant / 4 biased by 64 as the exponent, then the fraction.
            // For 1.0f that is (1 + 64) << 24 | 0x100000 = 0x41100000.
            fconv = (int) ( fp & 0x80000000 ) | ( ( fmant >> 2 ) + 64 ) << 24 | fconv;
            return fconv;
        }
        
        
    }
}
