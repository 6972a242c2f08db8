#!/usr/bin/env python3
"""Sets appSettings of a .NET config file: config.py FILE KEY=VALUE ..."""
import sys
from xml.dom import minidom

document = minidom.parse(sys.argv[1])
settings = document.getElementsByTagName("appSettings")[0]
for pair in sys.argv[2:]:
    key, value = pair.split("=", 1)
    element = next((e for e in settings.getElementsByTagName("add") if e.getAttribute("key") == key), None)
    if element is None:
        element = settings.appendChild(document.createElement("add"))
        element.setAttribute("key", key)
    element.setAttribute("value", value)
with open(sys.argv[1], "w", encoding="utf-8") as f:
    document.writexml(f, encoding="utf-8")
