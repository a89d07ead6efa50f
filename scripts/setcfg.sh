# Sourced by the start scripts: setcfg FILE KEY VALUE writes KEY=VALUE into a key=value config file.
setcfg() {
    mkdir -p "$(dirname "$1")"
    touch "$1"
    grep -v "^$2=" "$1" > "$1.tmp" || true
    echo "$2=$3" >> "$1.tmp"
    mv "$1.tmp" "$1"
}
