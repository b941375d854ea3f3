/*
 * Turns one optimized entity into a KML document written to an output stream. An export call
 * writes the header (document name, one line style per palette color, three pin styles), then one
 * LineString Placemark per route, then every pin gathered while the routes were written, then the
 * closing tags. Pins are built as strings during writeRoute and parked in the shared
 * placeMarkPoints list, because each route's Placemark is still open while its coordinates print
 * and a pin written then would land inside it. forHTML escapes names and description text, and
 * millis2date renders the timestamps in descriptions.
 */
using System;
using System.Runtime.Serialization;

namespace com.draravan.jopt.io.exporting.kml
{
    /// <summary>
    /// Writes every route of an entity as one KML document: a colored line per route, then all pins
    /// after the routes. Pins are collected in placeMarkPoints and that list is cleared at the start
    /// of every export, so reusing one instance writes only the pins of the current entity.
    /// </summary>
    [Serializable]
    [global::IKVM.Attributes.Implements(new string[] {
    "com.draravan.jopt.io.exporting.IEntityExporter"})]
    public class EntityKMLExporter : global::java.lang.Object, IEntityExporter, IExporter, global::java.io.Serializable.__Interface, global::System.Runtime.Serialization.ISerializable
    {
        // Ends the opening-hours line in a node description so that the arrival line starts below
        // it.
        private const global::System.String BREAK_TAG = "<br/>";
        private const global::System.Int64 serialVersionUID = 2288741180998689394L;
        // Document name. The constructor sets it to "" and setTitle replaces it. writeHeader
        // escapes it with forHTML, so the value is read at every export.
        internal global::System.String exportTitle;
        // Palette of six-hex-digit line colors. writeHeader emits style "color<i>" for each entry
        // with "ff" prepended as the alpha byte, and writeRoute picks an entry by route id modulo
        // the array length.
        internal global::System.String[] color;
        private const global::System.String URL_RES = "http://maps.google.com/mapfiles/kml/pushpin/blue-pushpin.png";
        private const global::System.String URL_TWGN = "http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png";
        private const global::System.String URL_EVENT = "http://maps.google.com/mapfiles/kml/pushpin/grn-pushpin.png";
        // Pin Placemark strings for the entity being exported, in the order writeRoute produced
        // them. Empty strings are kept as entries too.
        [global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/String;>;")]
        private global::java.util.List placeMarkPoints;

        // Appends the character as a decimal entity padded to at least three digits. For example,
        // 33 becomes "&#033;" and 126 becomes "&#126;"; values above 999 get no padding.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void addCharEntity(global::java.lang.Integer aIdx, global::java.lang.StringBuilder aSB)
        {
            global::System.String padding = "";
            if (aIdx.intValue() <= 9)
            {
                padding = "00";
            }
            else if (aIdx.intValue() <= 99)
            {
                padding = "0";
            }
            global::System.String number = new global::java.lang.StringBuilder().append(padding).append(aIdx.toString()).toString();
            aSB.append(new global::java.lang.StringBuilder("&#").append(number).append(";").toString());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addPlaceMarkPoint(global::System.String aPlaceMaKPoint)
        {
            // generatePlacemarkPoint can return "", and that entry is still added here. It later
            // shows up as an empty line among the pins.
            this.placeMarkPoints.add((global::System.Object)aPlaceMaKPoint);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::System.Boolean export(global::com.draravan.jopt.io.shared.IEntityContainer iec, global::java.io.OutputStream os)
        {
            // Only the container is checked here. A container whose entity is null reaches
            // export(IEntity) and fails there with that method's message.
            if (iec == null)
            {
                throw new global::java.lang.IllegalStateException("The entity container can not be null.");
            }
            global::com.draravan.jopt.member.bucket.entity.IEntity entity = iec.getEntity();
            return export(entity, os);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::System.Boolean export(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::java.io.OutputStream os)
        {
            if (ie == null)
            {
                throw new global::java.lang.IllegalStateException("The entity in the provided container can not be null.");
            }
            // The writer wraps the caller's stream and is flushed but never closed, so the stream
            // stays open and owned by the caller.
            global::java.io.PrintWriter writer = new global::java.io.PrintWriter(os);
            this.writeHeader(writer);
            // This runs after the header and before the routes. If a route throws, the list keeps
            // that partial set of pins until the next export clears it.
            this.placeMarkPoints.clear();
            // Routes are written in the iteration order of getRoutes. Their pins are appended in
            // that same order.
            global::java.util.Iterator iterator = ie.getRoutes().iterator();
            while (iterator.hasNext())
            {
                global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route = (global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute)iterator.next();
                this.writeRoute(route, writer);
            }
            this.writePlaceMarkPoints(this.getPlaceMarkPoints(), writer);
            this.writeEndDocument(writer);
            // PrintWriter does not throw I/O errors; it records them for checkError. So this
            // returns true even when the stream failed, and only the null checks above can make an
            // export end early.
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::System.String forHTML(global::System.String str)
        {
            global::java.lang.StringBuilder result = new global::java.lang.StringBuilder();
            global::java.text.StringCharacterIterator iterator = new global::java.text.StringCharacterIterator(str);
            global::System.Int32 character = iterator.current();
            while (character != '\uffff')
            {
                switch (character)
                {
                    // The four XML-significant characters get named entities. For example "a<b&c"
                    // becomes "a&lt;b&amp;c".
                    case '<':
                        result.append("&lt;");
                        break;
                    case '>':
                        result.append("&gt;");
                        break;
                    case '&':
                        result.append("&amp;");
                        break;
                    case '\"':
                        result.append("&quot;");
                        break;
                    // Tab and the listed ASCII punctuation become zero-padded numeric entities.
                    // For example "Start - 7" becomes "Start &#045; 7". Letters, digits, spaces,
                    // newlines and non-ASCII characters fall through to the default case
                    // unchanged.
                    case '\t':
                    case '!':
                    case '#':
                    case '$':
                    case '%':
                    case '\'':
                    case '(':
                    case ')':
                    case '*':
                    case '+':
                    case ',':
                    case '-':
                    case '.':
                    case '/':
                    case ':':
                    case ';':
                    case '=':
                    case '?':
                    case '@':
                    case '[':
                    case '\\':
                    case ']':
                    case '^':
                    case '_':
                    case '`':
                    case '{':
                    case '|':
                    case '}':
                    case '~':
                        EntityKMLExporter.addCharEntity(global::java.lang.Integer.valueOf(character), result);
                        break;
                    default:
                        result.append((global::System.Char)character);
                        break;
                }
                character = iterator.next();
            }
            return result.toString();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::System.String generatePlacemarkPoint(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute routeLogic, global::com.draravan.jopt.member.unit.IOptimizationElement ioe, global::System.Double x, global::System.Double y, global::System.Boolean startNode, global::System.Boolean endNode)
        {
            // When both flags are true, the end label wins because it is assigned second. The
            // flags also turn the detailed description off.
            global::System.String pointType = "";
            if (startNode)
            {
                pointType = "Start - ";
            }
            if (endNode)
            {
                pointType = "End - ";
            }
            global::System.Boolean showDetails = !(startNode || endNode);
            // Resources get a pin with only a name and a style, whatever the flags say.
            // generatePlacemarkPointIResource takes no route or detail data.
            if (ioe.getFlavour() == global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance)
            {
                return this.generatePlacemarkPointIResource((global::com.draravan.jopt.member.unit.resource.IResource)ioe, x, y, "DefaultStartTerminationStyle", pointType);
            }
            // Event nodes are handled before the geo-location check. They therefore get a pin even
            // without real coordinates, placed at whatever x and y the caller supplied; writeRoute
            // passes the previous vertex.
            if (ioe.getFlavour() == global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.EventNodeInstance)
            {
                return this.generatePlacemarkPointINode(routeLogic, (global::com.draravan.jopt.member.unit.node.INode)ioe, x, y, "DefaultEventNodeStyle", pointType, showDetails);
            }
            // Any other element gets a yellow pin when it lies mid-route, or the start/termination
            // style when it is a route's start or end.
            if (ioe.hasRealGeoLocation())
            {
                global::System.String style = "DefaultNodeStyle";
                if (startNode || endNode)
                {
                    style = "DefaultStartTerminationStyle";
                }
                return this.generatePlacemarkPointINode(routeLogic, (global::com.draravan.jopt.member.unit.node.INode)ioe, x, y, style, pointType, showDetails);
            }
            // Elements that are neither resources, event nodes nor really geo-located get no pin.
            // Their "" is still stored by addPlaceMarkPoint.
            return "";
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::System.String generatePlacemarkPointINode(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute routeLogic, global::com.draravan.jopt.member.unit.node.INode inode, global::System.Double x, global::System.Double y, global::System.String aStyle, global::System.String TITLE_TAG, global::System.Boolean showDetails)
        {
            // Route-specific timing for this node (arrival, departure, duration, chosen
            // opening-hours index) comes from the route's detail controller. Violations are looked
            // up by the node's id.
            global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem detail = routeLogic.getRouteElementsDetailController().getElementDetails(inode);
            global::java.util.List violations = routeLogic.getRouteCostAndViolationController().getNodeViolations(((global::com.draravan.jopt.member.unit.IOptimizationElement)inode).getId());
            global::java.lang.StringBuilder vioDetails = new global::java.lang.StringBuilder();
            global::System.String duration;
            if (showDetails)
            {
                global::java.util.Iterator it = violations.iterator();
                while (it.hasNext())
                {
                    global::com.draravan.jopt.member.unit.violation.IViolation violation = (global::com.draravan.jopt.member.unit.violation.IViolation)it.next();
                    // Each violation is rendered with its own toString on a new line. forHTML
                    // leaves the newlines untouched.
                    vioDetails.append(new global::java.lang.StringBuilder("\n").append((global::System.Object)violation).toString());
                }
                // An empty builder means the node had no violations. The placeholder text is shown
                // instead of a blank field.
                if (vioDetails.toString().Length == 0)
                {
                    vioDetails.append("NO VIOLATIONS");
                }
                global::System.String cluster = "";
                global::System.String openingHours = "";
                if (detail.getElement() is global::com.draravan.jopt.member.unit.node.INode)
                {
                    global::com.draravan.jopt.member.unit.node.INode data = (global::com.draravan.jopt.member.unit.node.INode)detail.getElement();
                    // The detail item records which of the node's duty-hours entries the route
                    // used. That index selects the time window printed as the opening hours.
                    global::System.Int32 choosenDutyTime = detail.getChoosenOpeningHoursIndex();
                    global::com.draravan.jopt.member.unit.hours.TimeWindow dtOpendingTime = ((global::com.draravan.jopt.member.unit.hours.IDutyHours)((global::com.draravan.jopt.member.unit.IOptimizationElement)data).getDutyHours().get(choosenDutyTime)).getTimeWindow();
                    openingHours = new global::java.lang.StringBuilder("Open: ").append(this.millis2date(dtOpendingTime.getHoursBeginInMillis())).append(" to ").append(this.millis2date(dtOpendingTime.getHoursEndInMillis())).append(BREAK_TAG).toString();
                    if (data.isUseJointVisitDuration())
                    {
                        cluster = "<br/>Wants to be part of a cluster: true";
                    }
                }
                // Duration is stored in milliseconds and truncated to whole minutes by the int
                // cast. For example, 150000 ms gives 2.5 and prints as 2. Only the visiting
                // resource id and the violation text go through forHTML here.
                duration = new global::java.lang.StringBuilder("<description>").append(openingHours).append("Arrival time: ").append(this.millis2date(detail.getArrivalTime())).append("<br/>Visit duration  : ").append((global::System.Int32)(detail.getDurationTime() / 1000d / 60d)).append(" [min]<br/>").append("Depature time   : ").append(this.millis2date(detail.getDepatureTime())).append("<br/>Visting Resource: ").append(this.forHTML(((global::com.draravan.jopt.member.unit.IOptimizationElement)routeLogic.getCurrentVisitingResource()).getId())).append(cluster).append("<br/>Violations: ").append(this.forHTML(vioDetails.toString())).append("</description>").toString();
            }
            else
            {
                // Start and end pins show only the resource currently visiting the route.
                duration = new global::java.lang.StringBuilder("<description><br/>Visting Resource: ").append(this.forHTML(((global::com.draravan.jopt.member.unit.IOptimizationElement)routeLogic.getCurrentVisitingResource()).getId())).append("</description>").toString();
            }
            // The style id must match one declared in writeHeader, or the pin has no defined icon.
            global::System.String styleDesign = new global::java.lang.StringBuilder("<styleUrl>#").append(aStyle).append("</styleUrl> ").toString();
            global::System.String title = new global::java.lang.StringBuilder().append(TITLE_TAG).append(((global::com.draravan.jopt.member.unit.IOptimizationElement)inode).getId()).toString();
            // KML wants longitude first, so y (longitude) precedes x (latitude). Every node pin
            // uses altitude 10.
            return new global::java.lang.StringBuilder().append("<Placemark><name>").append(this.forHTML(title)).append("</name>").append(styleDesign).append(duration).append("<Point><coordinates>").append(y).append(",").append(x).append(",10</coordinates></Point></Placemark>").toString();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::System.String generatePlacemarkPointIResource(global::com.draravan.jopt.member.unit.resource.IResource ir, global::System.Double x, global::System.Double y, global::System.String aStyle, global::System.String TITLE_TAG)
        {
            global::System.String styleDesign = new global::java.lang.StringBuilder("<styleUrl>#").append(aStyle).append("</styleUrl> ").toString();
            global::System.String title = new global::java.lang.StringBuilder().append(TITLE_TAG).append(((global::com.draravan.jopt.member.unit.IOptimizationElement)ir).getId()).toString();
            // Same layout as a node pin, but with no description element.
            return new global::java.lang.StringBuilder().append("<Placemark><name>").append(this.forHTML(title)).append("</name> ").append(styleDesign).append("<Point><coordinates>").append(y).append(",").append(x).append(",10</coordinates></Point></Placemark>").toString();
        }

        // Returns the live palette array, so changes a caller makes to its entries appear in the
        // next header.
        public virtual global::System.String[] getColors()
        {
            return this.color;
        }

        [global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        private global::java.util.List getPlaceMarkPoints()
        {
            return this.placeMarkPoints;
        }

        public virtual global::System.String getTitel()
        {
            return this.exportTitle;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private global::System.String millis2date(global::System.Int64 millis)
        {
            // A new formatter and calendar are built on each call. Both use the runtime's default
            // time zone, so 0 ms prints as "01.01.1970 00:00:00" only where that zone is UTC.
            global::java.text.SimpleDateFormat sdf = new global::java.text.SimpleDateFormat("dd.MM.yyyy HH:mm:ss");
            global::java.util.GregorianCalendar calender = new global::java.util.GregorianCalendar();
            ((global::java.util.Calendar)calender).setTimeInMillis(millis);
            return ((global::java.text.DateFormat)sdf).format(((global::java.util.Calendar)calender).getTime());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void writeEndDocument(global::java.io.PrintWriter pWriter)
        {
            // Must be the last write. It closes the Document and kml elements opened by
            // writeHeader.
            pWriter.println("</Document></kml>");
            pWriter.flush();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void writeHeader(global::java.io.PrintWriter pWriter)
        {
            // Declares the XML prolog and the KML 2.2 namespace, then opens the Document element
            // that writeEndDocument closes.
            pWriter.println("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            pWriter.println("<kml xmlns=\"http://www.opengis.net/kml/2.2\">");
            pWriter.println("<Document>");
            pWriter.println(new global::java.lang.StringBuilder("<name>").append(this.forHTML(this.getTitel())).append("</name>").toString());
            for (global::System.Int32 i = 0; i < this.color.Length; i++)
            {
                // For example, i = 2 writes style "color2" with line color "ff0000aa" and width 4.
                // All palette styles share the same semi-transparent polygon fill.
                pWriter.println(new global::java.lang.StringBuilder("<Style id=\"color").append(i).append("\"><LineStyle><color>ff").append(this.getColors()[i]).append("</color><width>4</width></LineStyle><PolyStyle><color>7f00ff00</color></PolyStyle></Style>").toString());
            }
            // The three pin styles named by generatePlacemarkPoint: blue for route start and
            // termination, yellow for ordinary nodes, green for event nodes.
            pWriter.println("<Style id=\"DefaultStartTerminationStyle\"><IconStyle><Icon><href>http://maps.google.com/mapfiles/kml/pushpin/blue-pushpin.png</href> </Icon></IconStyle> </Style><Style id=\"DefaultNodeStyle\"><IconStyle><Icon><href>http://maps.google.com/mapfiles/kml/pushpin/ylw-pushpin.png</href></Icon></IconStyle></Style><Style id=\"DefaultEventNodeStyle\"><IconStyle><Icon><href>http://maps.google.com/mapfiles/kml/pushpin/grn-pushpin.png</href></Icon></IconStyle></Style>");
            pWriter.flush();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/io/PrintWriter;)V")]
        private void writePlaceMarkPoints(global::java.util.List aPlaceMarkPointList, global::java.io.PrintWriter pWriter)
        {
            // Every pin is prefixed with a newline and written in one println. An empty list
            // therefore prints just an empty line.
            global::java.lang.StringBuilder placeMarks = new global::java.lang.StringBuilder();
            global::java.util.Iterator pmarks = aPlaceMarkPointList.iterator();
            while (pmarks.hasNext())
            {
                global::System.String pmark = (global::System.String)pmarks.next();
                placeMarks.append(new global::java.lang.StringBuilder("\n").append(pmark).toString());
            }
            pWriter.println(placeMarks.toString());
            pWriter.flush();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void writeRoute(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute aRouteLogicWrapper, global::java.io.PrintWriter pWriter)
        {
            // Opens the route's Placemark, named after its start element. For example, route id 13
            // with ten palette colors uses "#color3".
            pWriter.println(new global::java.lang.StringBuilder("<Placemark> <name>").append(aRouteLogicWrapper.getRouteStart().getId()).append("</name><styleUrl>#color").append(aRouteLogicWrapper.getRouteId() % this.color.Length).append("</styleUrl><LineString> <extrude>1</extrude><tessellate>1</tessellate><altitudeMode>clampToGround </altitudeMode><coordinates>").toString());
            pWriter.flush();
            global::com.draravan.jopt.member.unit.IOptimizationElement start = aRouteLogicWrapper.getRouteStart();
            global::System.Double startX = (global::System.Double)start.getLatitude();
            global::System.Double startY = (global::System.Double)start.getLongitude();
            // prevX and prevY hold the last vertex written. Event nodes without real coordinates
            // and a non-geo termination reuse this position.
            global::System.Double prevX = startX;
            global::System.Double prevY = startY;
            // The start vertex is printed longitude first with altitude 10. Its pin is added with
            // startNode set, so it gets no detailed description.
            pWriter.println(new global::java.lang.StringBuilder().append(startY).append(",").append(startX).append(",10").toString());
            pWriter.flush();
            this.addPlaceMarkPoint(this.generatePlacemarkPoint(aRouteLogicWrapper, start, startX, startY, true, false));
            // Elements are visited in arrival order, so the line follows the order in which the
            // route reaches them.
            global::java.util.Iterator details = aRouteLogicWrapper.getRouteElementsDetailController().getAsSortedList(global::com.draravan.jopt.member.bucket.route.controller.detail.RouteElementComparators.ArrivalOrder).iterator();
            while (details.hasNext())
            {
                global::com.draravan.jopt.member.unit.IOptimizationElement request = ((global::com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem)details.next()).getElement();
                global::System.String coordinatsStr;
                // Really geo-located elements add a vertex at altitude 1000 and become the new
                // previous position. Elements that fail both branches add neither a vertex nor a
                // pin.
                if (request.hasRealGeoLocation())
                {
                    coordinatsStr = new global::java.lang.StringBuilder().append(request.getLongitude()).append(",").append(request.getLatitude()).append(",1000").toString();
                    pWriter.println(coordinatsStr);
                    pWriter.flush();
                    prevX = (global::System.Double)request.getLatitude();
                    prevY = (global::System.Double)request.getLongitude();
                    this.addPlaceMarkPoint(this.generatePlacemarkPoint(aRouteLogicWrapper, request, prevX, prevY, false, false));
                }
                else if (request.getFlavour() == global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.EventNodeInstance)
                {
                    // An event node without coordinates repeats the previous vertex, so the line
                    // does not move. Its pin is placed at that same position.
                    coordinatsStr = new global::java.lang.StringBuilder().append(prevY).append(",").append(prevX).append(",1000").toString();
                    pWriter.println(coordinatsStr);
                    pWriter.flush();
                    this.addPlaceMarkPoint(this.generatePlacemarkPoint(aRouteLogicWrapper, request, prevX, prevY, false, false));
                }
            }
            // The termination is drawn when the route is closed, or when its termination object is
            // a different reference from the current visiting resource.
            if (aRouteLogicWrapper.isClosedRoute() || (global::System.Object)aRouteLogicWrapper.getRouteTermination() != (global::System.Object)aRouteLogicWrapper.getCurrentVisitingResource())
            {
                global::com.draravan.jopt.member.unit.IOptimizationElement end = aRouteLogicWrapper.getRouteTermination();
                global::System.Double xx;
                global::System.Double yy;
                if (end.getFlavour() == global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.GeoResourceInstance)
                {
                    global::com.draravan.jopt.member.unit.resource.IBasicResource endResource = (global::com.draravan.jopt.member.unit.resource.IBasicResource)end;
                    // A resource with an alternate destination ends its line at that destination
                    // instead of at its own position.
                    if (endResource.hasAlternateDestination())
                    {
                        xx = (global::System.Double)endResource.getDestinationLatitude();
                        yy = (global::System.Double)endResource.getDestinationLongitude();
                    }
                    else
                    {
                        xx = (global::System.Double)end.getLatitude();
                        yy = (global::System.Double)end.getLongitude();
                    }
                }
                else if (!end.hasRealGeoLocation())
                {
                    // A termination without real coordinates ends the line where the last vertex
                    // was.
                    xx = prevX;
                    yy = prevY;
                }
                else
                {
                    xx = (global::System.Double)end.getLatitude();
                    yy = (global::System.Double)end.getLongitude();
                }
                pWriter.println(new global::java.lang.StringBuilder().append(yy).append(",").append(xx).append(",10").toString());
                pWriter.flush();
                // The end pin takes the termination's own latitude and longitude, not xx and yy.
                this.addPlaceMarkPoint(this.generatePlacemarkPoint(aRouteLogicWrapper, end, end.getLatitude(), end.getLongitude(), false, true));
            }
            // Closes the coordinates, LineString and Placemark opened above. That must happen
            // before the next route or the pins are written.
            pWriter.println("</coordinates></LineString></Placemark>");
            pWriter.flush();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::System.Boolean export(global::com.draravan.jopt.framework.outcomewrapper.IOptimizationResult ior, global::java.io.OutputStream os)
        {
            // Both the result and its container are checked here. A null entity is left for
            // export(IEntity) to reject.
            if (ior == null)
            {
                throw new global::java.lang.IllegalStateException("The Result can not be null.");
            }
            global::com.draravan.jopt.io.shared.IEntityContainer iec = ior.getContainer();
            if (iec == null)
            {
                throw new global::java.lang.IllegalStateException("The entity container can not be null.");
            }
            global::com.draravan.jopt.member.bucket.entity.IEntity entity = iec.getEntity();
            return export(entity, os);
        }

        // Takes effect at the next export, when writeHeader reads the title.
        public virtual void setTitle(global::System.String str)
        {
            this.exportTitle = str;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual global::System.Boolean export(global::System.Object obj, global::java.io.OutputStream os)
        {
            // Routes an untyped argument to the container overload. Anything that is not an
            // IEntityContainer fails the cast before output is written.
            return export((global::com.draravan.jopt.io.shared.IEntityContainer)obj, os);
        }

        [global::System.Security.SecurityCritical]
        [global::IKVM.Attributes.HideFromJava]
        protected virtual void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            // Serialization is delegated to the runtime helper, which writes the object's fields
            // into info.
            global::ikvm.@internal.Serialization.writeObject((global::System.Object)this, info);
        }

        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            // The explicit interface member forwards to the protected virtual method, so
            // subclasses can override serialization.
            this.GetObjectData(info, context);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EntityKMLExporter()
        {
            this.exportTitle = "";
            // Ten colors, so route ids cycle through color0 to color9.
            this.color = new global::System.String[] { "aa0000", "00aa00", "0000aa", "cc6600", "cc0066", "0099cc", "999900", "003300", "003333", "660099" };
            this.placeMarkPoints = new global::java.util.ArrayList();
        }

        [global::IKVM.Attributes.HideFromJava]
        protected EntityKMLExporter(SerializationInfo info, StreamingContext context)
        {
            // This constructor does not run the public one. The title, palette and pin list come
            // only from the serialized data that readObject restores.
            global::ikvm.@internal.Serialization.readObject((global::System.Object)this, info);
        }
    }
}
