using System;
using System.Collections;
using System.Globalization;

namespace net.taltaza.region
{
	
	/// <summary>    This class builds an unmarshalled Region.<br/>
	/// </summary>
	///
	public class RegionBuilder
	{

        // the RegionParser
        public RegionParser rp;
	
        // circleType, convexHullType, or Polygon
        private regionType rt = null;

        // this is CART or J2K
        private COORD coordType = COORD.J2K;


        /// <summary>
        /// Default constructor.
        /// </summary>
		public RegionBuilder(){}

        /// <summary>
        /// The main action.
        /// </summary>
        ///
        /// <returns> the regionType
        /// </returns>
		public regionType GetRegion()
		{		
				
			// Returns null until circle(), poly() or chull() has run.
			return rt;
		}

    
        // O P E R A T I O N S
        //
		// Build a region
        //
        /// <summary>
        /// Circle
        /// </summary>
        public void circle()
        {

            // Each shape call replaces any region built earlier; the coordinate setting is kept.
            rt = new circleType();
        }

        /// <summary>
        /// Polygon
        /// </summary>
        public void poly()
        {

            rt = new polygonType();
         }

        /// <summary>
        /// Chull
        /// </summary>
        public void chull()
        {
            rt = new convexHullType();
        }


        /// <summary>
        /// This sets the type of coordinates to be used, like "J2K" or "cartesian".
        ///
        /// This does not check for existence; it always resets the coordType.
        ///
        /// </summary>
        public void setCartesian()
        {
            // The coordinate type stays in effect for every later call on this builder until it is
            // set again.
            coordType = COORD.CART;
        }


        /// <summary>
        /// J2000 setting.
        /// </summary>
        public void setJ2K()
        {
            coordType = COORD.J2K;
        }


        /// <summary>
        /// This adds numbers to the circle.  The numbers vary depending upon 
        /// the coordinate type you are using.
        /// </summary>
        public void addCircleNums()
        {

            string thispos = null;
            // Precondition: circle() must have run first, or this cast throws
            // InvalidCastException.
            circleType thiscirc = (circleType)rt;

            switch (coordType)
            {

                // X Y Z
                case COORD.CART:
                    // LT(n) looks ahead from the parser's current position, so this must be called
                    // while LT(1) is the first number.
                    thispos = rp.LT(1).getText();
                    thispos = thispos + " " + rp.LT(2).getText();
                    thispos = thispos + " " + rp.LT(3).getText();
                    // The invariant culture makes "." the decimal separator whatever the machine
                    // locale is; non-numeric text throws FormatException.
                    thiscirc.Radius = double.Parse(rp.LT(4).getText(), CultureInfo.InvariantCulture);
                    thiscirc.Center = thispos;
                    break;

                // RA DEC
                case COORD.J2K:
                    // For "circle j2000 1 2 3" the center becomes "1 2" and the radius 3.
                    thispos = rp.LT(1).getText();
                    thispos = thispos + " " + rp.LT(2).getText();

                    thiscirc.Radius = double.Parse(rp.LT(3).getText(), CultureInfo.InvariantCulture);
                    thiscirc.Center = thispos;
                    break;
            }


        }


        /// <summary>
        /// This adds numbers to the polygon (or chull).  It just assigns a coordType to them ---
        /// it does not do error-checking.
        ///
        /// </summary>
        public void addPolyNums()
        {

            // Precondition: poly() must have run first; a chull region fails this cast.
            polygonType thispoly = (polygonType)rt;

            //get a list of position-strings from LT(1).getText() through ?
            thispoly.Vertex = this.getVertices();
        }


        public void addChullNums()
        {


            // Hull points are stored as plain strings, so the vertex positions are flattened.
            convexHullType thischull = (convexHullType)rt;


            //get a list of position-strings from LT(1).getText() through ?
            thischull.Point = this.vertextType2String(this.getVertices());
        }


        /// <summary>
        /// This gets an array of vertexTypes with strings assigned to their Position-strings.
        ///
        /// This does NO checking that the thing has an end-vertex.
        ///
        /// </summary>

        /// <returns> the vertexType[] array 
        /// </returns>
        private vertexType[] getVertices()
        {

            vertexType[] returnThese;
            string thisvert;


            ArrayList buildArray = new ArrayList();

            int i = 0;


            switch (coordType)
            {


                case COORD.CART:

                    // Reads groups of three tokens until a lookahead token has null text; if the
                    // count is not a multiple of three, the last group takes whatever tokens
                    // follow.
                    while (true)
                    {
                        if (rp.LT(i + 1).getText() == null)
                        {

                            break;
                        }

                        thisvert = rp.LT(i + 1).getText();
                        thisvert = thisvert + " " + rp.LT(i + 2).getText();
                        thisvert = thisvert + " " + rp.LT(i + 3).getText();
                        // 3 tokens at a time
                        i = i + 3;

                        buildArray.Add(thisvert);
                    }


                    break;


                case COORD.J2K:

                    // Pairs tokens, so "1.1 1.2 2.1 2.2" gives "1.1 1.2" and "2.1 2.2"; with no
                    // numbers left the result is an empty array.
                    while (true)
                    {
                        if (rp.LT(i + 1).getText() == null)
                        {

                            break;
                        }

                        thisvert = rp.LT(i + 1).getText();
                        thisvert = thisvert + " " + rp.LT(i + 2).getText();

                        // 2 tokens at a time
                        i = i + 2;

                        buildArray.Add(thisvert);
                    }


                    break;
            }

            // build the array to be returned

            returnThese = new vertexType[buildArray.Count];
            // Vertex order follows token order, which matters for polygon edges.
            for (int k = 0; k < returnThese.Length; k++)
            {

                vertexType thisone = new vertexType();
                thisone.Position = (string)buildArray[k];

                returnThese[k] = thisone;
            }

            return returnThese;
        }


        private string[] vertextType2String(vertexType[] vt)
        {

            string[] returnThese = new string[vt.Length];

            for (int i = 0; i < vt.Length; i++)
            {

                returnThese[i] = vt[i].Position;
            }

            return returnThese;
        }


        // H E L P E R   O P E R A T I O N S
        //
        /// <summary>
        /// This is a debugging method to universally show tokens.
        /// </summary>
        public void showtokens()
        {


			Console.Write("TOKENS: ");

            // Looks one token back and three ahead; "->" marks LT(1), the current token.
            for (int i = -1; i <= 3; i++)
            {

                // Positions that cannot be read are skipped silently so that the debug output
                // never stops the parse.
                try
                {


                    if (i == 1) Console.Write(" ->'" + rp.LT(i).getText() + "' ");
                    else
                        Console.Write(" '" + rp.LT(i).getText() + "' ");

                }
                catch
                {
                }



            }

			Console.WriteLine();
        }

        /// <summary>
        /// Dump debug messages to the console.
        /// </summary>
        public void dumpObject(object o)
        {

            if (o != null)
            {
                // A failing ToString() is ignored for the same reason.
                try
                {

					Console.WriteLine("OBJECT: " + o.ToString());
                }
                catch {}
            }//end if

        } //end method

    }
}
