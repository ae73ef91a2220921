/*
 * XML-serializable types in the urn:nvo-stc namespace: a coordinate system that holds a space
 * frame and a string ID attribute, and a wrapper that holds one reference position.
 */
using System;
using System.Xml.Serialization;

namespace edu.pelsalia.stc {

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class coordSystemType {
        
        public spaceFrameType SpaceFrame;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID;
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:nvo-stc")]
    public class refPosType {
        
        public refPosTypeRefPos RefPos;
    }
}
